/*
 * Event handlers that keep an in-memory project model and the tvAll tree view in step: the model
 * is myProjectList[0], its RoomsList and each room's DevicesList. Tree node levels and image
 * indexes decide what a selection means. Most add handlers turn a level-1 selection into its
 * parent and call FoundRoomID on that node before iRoomID indexes RoomsList. They then build a
 * device with default IDs and channels, append it to that room's DevicesList and add a matching
 * tree node. Many then select the new node and call tvAll_AfterSelect directly so the editor
 * follows. Network-module text boxes write into CurrentDevice only when its bigType is 254, and
 * every try block drops any exception silently, leaving whatever was already changed in place.
 */
using Newtonsoft.Json;
using Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmThirdApp : System.Windows.Forms.Form
    {
        #region IP-AC - 2022/08/17

        /// <summary>
        /// Adds an AC device to the room of the selected node, with as many channels as the number
        /// shown in tscPanelAC. The new tree node is appended but not selected.
        /// </summary>
        void tscPanelAC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These checks run before the try block. No selection, no tree nodes, no project list
            // or no combo choice ends the handler without any change.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if (tscPanelAC.SelectedIndex == -1) return;

            try
            {
                TreeNode node = tvAll.SelectedNode;

                // Door-group nodes, security-group nodes and nodes with image index 18 never take
                // an AC device.
                if (
                    node.ImageIndex == CsConst.DoorGroup ||
                    node.ImageIndex == CsConst.SecurityGroup ||
                    node.ImageIndex == 18)
                    return;

                // A level-1 selection is replaced by its parent, so the AC node goes under that
                // parent rather than under the selected node.
                if (tvAll.SelectedNode.Level == 1 &&
                    tvAll.SelectedNode != null) //sel node is : Rooms - {RoomName}
                {
                    node = node.Parent;
                    FoundRoomID(node);
                }

                // If selectNodeIsSenceType reports true, nothing is added. FoundRoomID runs again
                // on the node as it now stands, so iRoomID follows the lifted node.
                if (node != null && !selectNodeIsSenceType(tvAll))
                {
                    FoundRoomID(node);

                    // A room whose DevicesList is still null gets an empty list here, so the Add
                    // below works on a fresh room.
                    RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                    if (roomInfo.DevicesList == null)
                    {
                        roomInfo.DevicesList = new List<RenvetoDevice>();
                    }

                    // Defaults are subnet 1, device 40, bigType 7 and smallType 3. The remark
                    // comes from the INI section "public", key "01603", which also names every
                    // channel and the tree node.
                    RenvetoDevice renvetoDevice = new RenvetoSimpleHVAC()
                    {
                        subnetID = 1,
                        deviceID = 40,
                        bigType = 7,
                        smallType = 3,
                        remark=CsConst.mstrINIDefault.IniReadValue("public", "01603")
                    };

                    #region Add a sence

                    // The object was just created as RenvetoSimpleHVAC, so this branch always runs
                    // and the cast succeeds.
                    if (renvetoDevice != null)
                    {
                        RenvetoSimpleHVAC hVAC = (RenvetoSimpleHVAC)renvetoDevice;
                        hVAC.sumACChnnels = new List<ACChannel>();
                        // The channel count is the combo text converted to a byte. For example,
                        // "4" gives sumChns 4 and channels with id 1 to 4. Text that is not a
                        // number from 0 to 255 throws, and the catch ends the handler before
                        // anything is added.
                        hVAC.sumChns = Convert.ToByte(tscPanelAC.Text);
                        for (byte j = 1; j <= hVAC.sumChns; j++)
                        {
                            ACChannel aCChannel = new ACChannel();
                            aCChannel.remark = CsConst.mstrINIDefault.IniReadValue("public", "01603");
                            aCChannel.id = j;
                            aCChannel.curStatus[1] = CsConst.DisableEdit;//add 2021/07/25
                            hVAC.sumACChnnels.Add(aCChannel);
                        }

                        // The device is appended only after all its channels are built. If a step
                        // above throws, DevicesList and the tree stay unchanged.
                        roomInfo.DevicesList.Add(hVAC);
                    }

                    #endregion Add a sence

                    #region ShowOnTheView

                    // The tree node is added after the model entry, under node, which after
                    // lifting is the parent of a level-1 selection.
                    TreeNode newNode = new TreeNode();
                    newNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01603");
                    newNode.ImageIndex = CsConst.AC;
                    newNode.SelectedImageIndex = CsConst.AC;
                    node.Nodes.Add(newNode);

                    #endregion ShowOnTheView
                }
            }
            catch
            { }
        }

        #endregion IP-AC - 2022/08/17

        /// <summary>
        /// Hides the editing controls, then writes a 1-based row number into column 0 of every row.
        /// For example, three rows get "1", "2" and "3".
        /// </summary>
        private void dgvListA_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                for (int i = 0; i < dgvListA.RowCount; i++)
                {
                    dgvListA.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Uses the same renumbering after a removal, so deleting row 2 of 4 leaves rows labelled
        /// 1, 2 and 3 with no gap.
        /// </summary>
        private void dgvListA_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                for (int i = 0; i < dgvListA.RowCount; i++)
                {
                    dgvListA.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the port text into IP1_Port of the network module on every text change. Nothing
        /// is written while isRead is set.
        /// </summary>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // bigType 254 marks the network module. Only then is CurrentDevice treated as
                // RenvetoSimpleIPModel.
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel renvetoIP = (RenvetoSimpleIPModel)CurrentDevice;
                    renvetoIP.IP1_Port = txtPort.Text;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds a security area, numbered by the clicked menu item's Tag, under the selected
        /// security module, and refuses an area number already present. The Tag conversion runs
        /// before the try block, so a Tag that is not a byte value throws out of this handler.
        /// </summary>
        private void SecurityArea1_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            byte bTag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
                TreeNode node = tvAll.SelectedNode;

                // Only a security-group node or a security-area node can be the target.
                if (node.ImageIndex != CsConst.SecurityGroup &&
                    node.ImageIndex != CsConst.SecurityArea)
                    return;

                // Two shapes are accepted. A level-1 security-group node is the module, and its
                // parent is the room. For a level-2 area node, the grandparent is the room and
                // node moves up to the module, so afterwards node is the module in both cases. Any
                // other level leaves AreaNode null, and iRoomID keeps whatever value it had
                // before.
                TreeNode AreaNode = null;
                if (node.Level == 1 &&
                    node.ImageIndex == CsConst.SecurityGroup)
                    AreaNode = node.Parent;

                if (node.Level == 2 &&
                    node.ImageIndex == CsConst.SecurityArea)
                {
                    AreaNode = node.Parent.Parent;
                    node = node.Parent;
                }

                if (AreaNode != null)
                {
                    FoundRoomID(AreaNode);
                    if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                        myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                }

                // The module's tree Index is used as its position in the room's DevicesList. Each
                // child area node's Index is used as its position in sumSecurityModels. Tree order
                // and list order must therefore stay aligned.
                bool Founded = true;
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if (node.Nodes[i].ImageIndex == CsConst.SecurityArea &&
                        node.Nodes[i].SelectedImageIndex == CsConst.SecurityArea)
                    {
                        // For example, with areas 1 and 3 present and Tag "3", the second child
                        // matches. The warning from INI key "99406" is shown and nothing is added.
                        if (((RenvetoSimpleSecurityModel)myProjectList[0].RoomsList[iRoomID].
                            DevicesList[node.Index]).sumSecurityModels[node.Nodes[i].Index].id == bTag)
                        {
                            Founded = false;
                            DialogResult DR = System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99406"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }

                if (Founded)
                {
                    // The new area node takes the menu item's text. Its model entry, with id bTag,
                    // goes to the end of sumSecurityModels, so its list position matches the new
                    // node's Index.
                    TreeNode newnode = new TreeNode();
                    RenvetoSimpleSecurityModel hSSModel =
                        (RenvetoSimpleSecurityModel)myProjectList[0].RoomsList[iRoomID].DevicesList[node.Index];

                    newnode.Text = (sender as ToolStripMenuItem).Text;
                    newnode.ImageIndex = CsConst.SecurityArea;
                    newnode.SelectedImageIndex = CsConst.SecurityArea;
                    node.Nodes.Add(newnode);

                    BasicRenvetoSimpleSecurityModel bhSSModel = new BasicRenvetoSimpleSecurityModel();
                    bhSSModel.id = bTag;
                    bhSSModel.curStatus[1] = CsConst.DisableEdit;//add 2021/07/25
                    bhSSModel.remark = (sender as ToolStripMenuItem).Text;

                    hSSModel.sumSecurityModels.Add(bhSSModel);

                    // Calling tvAll_AfterSelect directly with the new node makes the editor panels
                    // follow the selection.
                    tvAll.SelectedNode = newnode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(newnode));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Has no body; clicking this item changes nothing.
        /// </summary>
        private void tsmSecurityDry_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds dry contacts to the selected security area, one more than
        /// cbSecurityDry.SelectedIndex, with at most 32 per area. All of an area's contacts share a
        /// single tree node.
        /// </summary>
        private void cbSecurityDry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;

            try
            {
                TreeNode node = tvAll.SelectedNode;

                if (node != null)
                {
                    // Because && binds tighter than ||, this accepts either a level-2 area node or
                    // a level-3 node with image index 18. Each side requires both image indexes to
                    // match.
                    if (node.Level == 2 &&
                      node.ImageIndex == CsConst.SecurityArea &&
                      node.SelectedImageIndex == CsConst.SecurityArea ||
                      node.Level == 3 &&
                      node.ImageIndex == 18 &&
                      node.SelectedImageIndex == 18)
                    {
                        // The room is taken from the first root node showing the security-group
                        // image, not from the selected node's own ancestors.
                        for (int i = 0; i < tvAll.Nodes.Count; i++)
                        {
                            if (tvAll.Nodes[i].ImageIndex == CsConst.SecurityGroup &&
                                tvAll.Nodes[i].SelectedImageIndex == CsConst.SecurityGroup)
                            {
                                FoundRoomID(tvAll.Nodes[i]);
                                break;
                            }
                        }

                        // A level-3 node is lifted to its area. After that, node.Index is the
                        // area's position in sumSecurityModels and node.Parent.Index is the
                        // module's position in DevicesList.
                        if (node.Level == 3)
                        {
                            node = node.Parent;
                        }

                        RenvetoDevice device = myProjectList[0].RoomsList[iRoomID].DevicesList[node.Parent.Index];
                        RenvetoSimpleSecurityModel hSSModel = (RenvetoSimpleSecurityModel)device;

                        if (hSSModel.sumSecurityModels[node.Index].DryContact == null)
                            hSSModel.sumSecurityModels[node.Index].DryContact = new List<BasicRenvetoSimpleSecurityModelDrycontact>();

                        // SelectedIndex 0 asks for one contact and 4 asks for five. With
                        // SelectedIndex -1, chn is 0: no contact is added, but the tree step below
                        // still runs.
                        byte chn = Convert.ToByte(cbSecurityDry.SelectedIndex + 1);

                        for (byte i = 1; i <= chn; i++)
                        {
                            // Contacts past 32 are skipped silently. For example, with 30 existing
                            // and 5 requested, only numbers 31 and 32 are added.
                            if (hSSModel.sumSecurityModels[node.Index].DryContact.Count < 32)
                            {
                                BasicRenvetoSimpleSecurityModelDrycontact bhSSModel =
                                    new BasicRenvetoSimpleSecurityModelDrycontact();

                                bhSSModel.myDryContact = new ScurityDryContact();
                                bhSSModel.myDryContact.Name = CsConst.mstrINIDefault.IniReadValue("public", "00203");
                                bhSSModel.myDryContact.SubnetID = 1;
                                bhSSModel.myDryContact.DeviceID = 70;
                                bhSSModel.myDryContact.AreaNumber =
                                    Convert.ToByte(hSSModel.sumSecurityModels[node.Index].id);
                                bhSSModel.myDryContact.SensorType = 0;
                                bhSSModel.myDryContact.LoopID = 1;
                                // IndexOfScurity is the 1-based position in the area's list, and
                                // AreaNumber copies the area id. For example, area id 3 with two
                                // contacts gives the new one AreaNumber 3 and IndexOfScurity 3.
                                bhSSModel.myDryContact.IndexOfScurity =
                                    Convert.ToByte(hSSModel.sumSecurityModels[node.Index].DryContact.Count + 1);
                                bhSSModel.curStatus = new byte[] { bhSSModel.myDryContact.SensorType, 248 };

                                hSSModel.sumSecurityModels[node.Index].DryContact.Add(bhSSModel);
                            }
                        }

                        // The dry-contact tree node is created only the first time; later calls
                        // add to the model and reuse that node.
                        if (node.Nodes.Count <= 0)
                        {
                            #region Add a Dry Contact

                            TreeNode newNode = new TreeNode();
                            newNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "00203");
                            newNode.ImageIndex = CsConst.SecurityDry;
                            newNode.SelectedImageIndex = CsConst.SecurityDry;
                            node.Nodes.Add(newNode);

                            #endregion Add a Dry Contact
                        }

                        // node.Nodes[0] always exists at this point, because the step above
                        // creates it when it is missing.
                        tvAll.SelectedNode = node.Nodes[0];
                        tvAll_AfterSelect(tvAll, new TreeViewEventArgs(node.Nodes[0]));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds universal-switch channels to the selected room, one more than cbUV.SelectedIndex.
        /// They go to the room's existing universal device, or to a new device and tree node when
        /// the room has none.
        /// </summary>
        private void cbUV_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tvAll.SelectedNode == null) return;
                if (tvAll.Nodes == null) return;
                if (myProjectList == null) return;

                TreeNode node = tvAll.SelectedNode;
                // Uses the same exclusions as the AC handler: door-group nodes, security-group
                // nodes and image index 18 are ignored.
                if (
                    node.ImageIndex == CsConst.DoorGroup ||
                    node.ImageIndex == CsConst.SecurityGroup ||
                    node.ImageIndex == 18)
                    return;

                if (selectNodeIsSenceType(tvAll)) return;

                // A level-1 selection is replaced by its parent before the room lookup. Deeper
                // selections are passed to FoundRoomID as they are.
                if (node.Level == 1)
                {
                    node = node.Parent;
                }

                FoundRoomID(node);

                #region Create a Sence

                // If a child already shows the UV image, node becomes that child and Founded is
                // false, meaning the existing device is extended.
                bool Founded = true;
                for (int n = 0; n < node.Nodes.Count; n++)
                {
                    if (node.Nodes[n].ImageIndex == CsConst.UV &&
                        node.Nodes[n].SelectedImageIndex == CsConst.UV)
                    {
                        Founded = false;
                        node = node.Nodes[n];
                        break;
                    }
                }

                RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                if (roomInfo.DevicesList == null) roomInfo.DevicesList = new List<RenvetoDevice>();

                #region Create an new sence

                // A fresh device with ID count+1 is built every time. In the existing case it is
                // replaced by CurrentDevice below, so that ID goes unused.
                RenvetoSimpleUniversalDevice universalDevice = new RenvetoSimpleUniversalDevice();
                universalDevice.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;

                if (Founded)
                {
                    TreeNode newnode = new TreeNode();
                    newnode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01630");
                    newnode.ImageIndex = CsConst.UV;
                    newnode.SelectedImageIndex = CsConst.UV;
                    node.Nodes.Add(newnode);

                    node = newnode;
                }
                else
                {
                    // The device to extend is read from CurrentDevice right after
                    // tvAll_AfterSelect runs for the UV node. The channels therefore go to
                    // whatever device that call leaves in CurrentDevice.
                    tvAll.SelectedNode = node;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(node));

                    universalDevice = (RenvetoSimpleUniversalDevice)CurrentDevice;
                }

                // For example, a device with 2 channels and SelectedIndex 2 gets three more, with
                // ids 3, 4 and 5, and sumChns rises by three. LoopID restarts at 1 for each batch,
                // so those loops are 1, 2 and 3.
                byte chn = Convert.ToByte(cbUV.SelectedIndex + 1);
                for (byte i = 1; i <= chn; i++)
                {
                    BasicRenvetoSimpleUniversal basicUni = new BasicRenvetoSimpleUniversal();
                    basicUni.id = universalDevice.sumUniversalDevice.Count + 1;
                    universalDevice.sumChns = Convert.ToByte(universalDevice.sumChns + 1);
                    basicUni.myUniversalDevice = new Shared.UniversalDevice();
                    basicUni.myUniversalDevice.SubnetID = 0x01;
                    basicUni.myUniversalDevice.DeviceID = 0x01;
                    basicUni.myUniversalDevice.LoopID = i;
                    basicUni.myUniversalDevice.Name = CsConst.mstrINIDefault.IniReadValue("public", "99936");
                    basicUni.myUniversalDevice.TargetType = 0;
                    // Each channel targets subnet 1, device 1, with UniversalType 0xE00C.
                    // SendBytes is [LoopID, 0] and curStatus is [LoopID, 248].
                    basicUni.myUniversalDevice.UniversalType = 0xE00C;
                    basicUni.myUniversalDevice.ActionType = 0x00;
                    basicUni.myUniversalDevice.SendBytes = new List<byte> { basicUni.myUniversalDevice.LoopID, 0 };
                    basicUni.curStatus = new byte[] { basicUni.myUniversalDevice.LoopID, 248 };
                    universalDevice.sumUniversalDevice.Add(basicUni);
                }

                // Only a newly built device is appended. An existing one is already in DevicesList
                // and is changed in place.
                if (Founded)
                {
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(universalDevice);
                }

                #endregion Create an new sence

                tvAll.SelectedNode = node;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(node));

                #endregion Create a Sence
            }
            catch { }
        }

        /// <summary>
        /// Adds a security module under the single security-group root node. If there is no such
        /// root, it first creates the root, a room flagged isSecurity, and the project itself when
        /// none exists.
        /// </summary>
        private void tsmAddModule_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode rootnode = null;
                bool Founded = true;
                // The first root node showing the security-group image is reused, and Founded
                // becomes false.
                for (int i = 0; i < tvAll.Nodes.Count; i++)
                {
                    if (tvAll.Nodes[i].ImageIndex == CsConst.SecurityGroup &&
                        tvAll.Nodes[i].SelectedImageIndex == CsConst.SecurityGroup)
                    {
                        Founded = false;
                        rootnode = tvAll.Nodes[i];
                        break;
                    }
                }

                if (Founded)
                {
                    ProjectInformation project = null;
                    // A null or empty project list is replaced by a new list with a new project.
                    // Otherwise project 0 is edited in place, and missing room or scene lists are
                    // created.
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList = new List<ProjectInformation>();
                        project = new ProjectInformation();
                    }
                    else
                        project = myProjectList[0];

                    if (project.RoomsList == null) project.RoomsList = new List<RoomInformation>();
                    if (project.ScenesList == null) project.ScenesList = new List<ControlTemplates>();

                    RoomInformation room = new RoomInformation();
                    room.isSecurity = true;
                    room.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "01620");
                    // The room id is the room count plus one, so a project with two rooms gives 3.
                    // The same id is stored in the root node's Tag.
                    room.iRoomId = project.RoomsList.Count + 1;

                    project.RoomsList.Add(room);

                    // A just-created project is added to the list; otherwise it is written back to
                    // position 0.
                    if (myProjectList.Count == 0)
                        myProjectList.Add(project);
                    else
                        myProjectList[0] = project;

                    rootnode = new TreeNode();
                    rootnode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01620");
                    rootnode.Tag = room.iRoomId;
                    rootnode.ImageIndex = CsConst.SecurityGroup;
                    rootnode.SelectedImageIndex = CsConst.SecurityGroup;
                    tvAll.Nodes.Add(rootnode);
                }

                if (rootnode != null)
                {
                    // The root is selected and shown before FoundRoomID resolves the room for the
                    // new module.
                    tvAll.SelectedNode = rootnode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(rootnode));

                    FoundRoomID(rootnode);
                    if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                        myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();

                    RenvetoSimpleSecurityModel hSSModel = new RenvetoSimpleSecurityModel();
                    if (hSSModel != null)
                    {
                        // ID and deviceID both come from the device count plus one, and deviceID
                        // is taken modulo 256, so a count of 255 gives deviceID 0. The remark
                        // appends the same number, so the third module's name is the INI text
                        // "01620" followed by "3".
                        hSSModel.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                        hSSModel.subnetID = 1;
                        hSSModel.deviceID = Convert.ToByte((myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1) % 256);
                        hSSModel.bigType = 10;
                        hSSModel.smallType = 0;
                        hSSModel.remark = CsConst.mstrINIDefault.IniReadValue("public", "01620") + (myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1).ToString();
                        hSSModel.sumChns = 1;
                        hSSModel.sumSecurityModels = new List<BasicRenvetoSimpleSecurityModel>();
                    }

                    // The module is appended to DevicesList and its node to the root's children,
                    // each at the end. This keeps the node Index equal to the list position that
                    // SecurityArea1_Click reads.
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(hSSModel);

                    TreeNode newnode = new TreeNode();
                    newnode.Text = hSSModel.remark;
                    newnode.ImageIndex = CsConst.SecurityGroup;
                    newnode.SelectedImageIndex = CsConst.SecurityGroup;
                    rootnode.Nodes.Add(newnode);

                    tvAll.SelectedNode = newnode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(newnode));
                }
            }
            catch { }
        }

        /// <summary>
        /// Has no body; cell clicks change nothing.
        /// </summary>
        private void dgvListA_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Adds a floor-heating device with ten channels under the selected room node.
        /// </summary>
        private void floorHeatingPanleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvAll.SelectedNode == null) return;
                if (tvAll.Nodes == null) return;
                if (myProjectList == null) return;

                TreeNode node = tvAll.SelectedNode;
                if (
                    node.ImageIndex == CsConst.DoorGroup ||
                    node.ImageIndex == CsConst.SecurityGroup ||
                    node.ImageIndex == 18)
                    return;

                if (selectNodeIsSenceType(tvAll)) return;
                // Level-2 and level-3 selections are ignored, so only a root or a level-1
                // selection, which is lifted to its parent, can receive the device.
                if (node.Level == 2 || node.Level == 3) return; // If current selected node is Channel (or sence), end.

                if (node.Level == 1) // If current selected node is Device, find DeviceType.
                {
                    node = node.Parent;
                }

                FoundRoomID(node);
                RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                if (roomInfo.DevicesList == null) roomInfo.DevicesList = new List<RenvetoDevice>();

                #region Create RenvetoFloorHeating

                // Defaults are ID count+1, subnet 1, device 0x32 (50), bigType 8 and smallType 1.
                RenvetoSimpleFloorHeating hFloorHeating = new RenvetoSimpleFloorHeating();
                hFloorHeating.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                hFloorHeating.subnetID = 1;
                hFloorHeating.deviceID = 0x32;
                hFloorHeating.bigType = 8;
                hFloorHeating.smallType = 1;
                hFloorHeating.remark = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                hFloorHeating.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();

                #region Create a floorHeating

                // The tree node is added before the channels. node then points to it for the final
                // selection.
                TreeNode newnode = new TreeNode();
                newnode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                newnode.ImageIndex = CsConst.FloorHeating;
                newnode.SelectedImageIndex = CsConst.FloorHeating;
                node.Nodes.Add(newnode);

                node = newnode;
                #endregion Create a floorHeating

                // Channels are made only while dgvCMD has fewer rows than CsConst.MaxScence.
                // Otherwise the device is still added, with an empty channel list and sumChns left
                // at its initial value.
                if (dgvCMD.Rows.Count < CsConst.MaxScence)
                {
                    hFloorHeating.sumChns = 10;
                    for (int i = 1; i <= hFloorHeating.sumChns; i++)
                    {
                        BasicRenvetoSimpleFloorHeating floorHeating = new BasicRenvetoSimpleFloorHeating();
                        floorHeating.subnetID = 1;
                        floorHeating.deviceID = 0x32;
                        floorHeating.id = i;
                        // Channel 1 gets CsConst.DisableEdit in curStatus[1] and channels 2 to 10
                        // get 0xF5. Each remark is INI "01428", then "99416", then the channel
                        // number.
                        if (i == 1)
                        {
                            floorHeating.curStatus[1] = CsConst.DisableEdit;
                        }
                        else
                        {
                            floorHeating.curStatus[1] = 0xF5;
                        }
                        floorHeating.remark = CsConst.mstrINIDefault.IniReadValue("public", "01428") + CsConst.mstrINIDefault.IniReadValue("public", "99416") + i.ToString();
                        hFloorHeating.sumFloorHeatings.Add(floorHeating);
                    }
                }

                myProjectList[0].RoomsList[iRoomID].DevicesList.Add(hFloorHeating);
                #endregion Create RenvetoFloorHeating

                tvAll.SelectedNode = node;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(node));
            }
            catch { }
        }

        /// <summary>
        /// Rewrites the MAC box as eight dot-separated parts. A comma counts as a dot, and any part
        /// with a non-hex character becomes "00". For example, "1A,2B.zz.04.05.06.07.08" becomes
        /// "1A.2B.00.04.05.06.07.08". Fewer than eight parts makes buff[7] throw, so the text and
        /// model stay as they were. Part length is not checked, and an empty part passes as empty.
        /// </summary>
        private void tbMACMan_Leave(object sender, EventArgs e)
        {
            try
            {
                String mac = tbMACMan.Text;
                if (mac.Contains(","))
                    mac = mac.Replace(",", ".");

                string[] buff = mac.Split('.');
                var different = "0123456789abcdefABCDEF";
                for (int i = 0; i < buff.Length; i++)
                {
                    var str = buff[i];
                    for (int j = 0; j < str.Length; j++)
                    {
                        if (!different.Contains(str[j]))
                        {
                            buff[i] = "00";
                            break;
                        }
                    }
                }
                tbMACMan.Text = buff[0].ToString() + "." + buff[1].ToString() + "." + buff[2].ToString() + "." + buff[3].ToString() + "." + buff[4].ToString() + "." + buff[5].ToString() + "." + buff[6].ToString() + "." + buff[7].ToString();

                // The box is rewritten even while isRead is set, but the model is only updated
                // when it is not.
                if (isRead) return;

                // For the network module, the MAC is stored both on the device and as the
                // project's sMachineCode.
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel hIP = (RenvetoSimpleIPModel)CurrentDevice;
                    hIP.MAC = tbMACMan.Text;

                    myProjectList[0].sMachineCode = hIP.MAC; //add 2021/10/14
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Closes this form, then brings an open ProjectList window whose iFlag is
        /// CsConst.ProjectList to the front, or opens a new one if none is found.
        /// </summary>
        private void tsb1_Click(object sender, EventArgs e)
        {
            this.Close();

            Form ProjectListForm = null;
            bool bIsExist = true;

            //判断窗体是否已经打开
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "ProjectList")
                {
                    if ((frm as ProjectList).iFlag == CsConst.ProjectList)
                    {
                        ProjectListForm = frm;
                        // Setting TopMost true and then false raises the window above others
                        // without leaving it pinned on top.
                        ProjectListForm.TopMost = true;
                        ProjectListForm.WindowState = FormWindowState.Normal;
                        ProjectListForm.Activate();
                        ProjectListForm.TopMost = false;
                        bIsExist = false;
                        break;
                    }
                }
            }

            // bIsExist stays true only when no matching window was found, so this branch creates a
            // new one.
            if (bIsExist)
            {
                ProjectList pj = new ProjectList(CsConst.ProjectList,iAppType);
                pj.Show();
            }
        }

        /// <summary>
        /// Closes any matching ProjectList window, then opens a fresh one modally with this form
        /// passed in. ShowDialog blocks until that window closes.
        /// </summary>
        private void tsb2_Click(object sender, EventArgs e)
        {
            ProjectList ProjectListForm = null;

            //判断窗体是否已经打开
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "ProjectList")
                {
                    if ((frm as ProjectList).iFlag == CsConst.ProjectList)
                    {
                        (frm as ProjectList).Close();
                        // Breaking right after Close ends the loop before Application.OpenForms is
                        // enumerated again after the collection has changed.
                        break;
                    }
                }
            }

            ProjectListForm = new ProjectList(CsConst.ProjectList, true, this,iAppType);
            ProjectListForm.ShowDialog();
        }

        /// <summary>
        /// Adds RGB light channels to the selected room, one more than tsbRGB.SelectedIndex, using
        /// the same find-or-create steps as the universal-switch handler.
        /// </summary>
        private void tsbRGB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tvAll.SelectedNode == null) return;
                if (tvAll.Nodes == null) return;
                if (myProjectList == null) return;

                TreeNode node = tvAll.SelectedNode;
                if (
                    node.ImageIndex == CsConst.DoorGroup ||
                    node.ImageIndex == CsConst.SecurityGroup ||
                    node.ImageIndex == 18)
                    return;

                if (selectNodeIsSenceType(tvAll)) return;

                if (node.Level == 1)
                {
                    node = node.Parent;
                }

                FoundRoomID(node);

                bool Founded = true;

                for (int n = 0; n < node.Nodes.Count; n++)
                {
                    if (node.Nodes[n].ImageIndex == CsConst.RGB &&
                        node.Nodes[n].SelectedImageIndex == CsConst.RGB)
                    {
                        Founded = false;
                        node = node.Nodes[n];
                        break;
                    }
                }

                RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                if (roomInfo.DevicesList == null) roomInfo.DevicesList = new List<RenvetoDevice>();

                #region Create HDLRGBLightDevice

                // New-device defaults are bigType 1, smallType 3, subnet 1, device 30, remark
                // "RGB" and text id 265. They are used only when the room has no RGB node yet.
                RenvetoSimpleRGBLightDevice hAC = new RenvetoSimpleRGBLightDevice();
                hAC.bigType = 1;
                hAC.smallType = 3;
                hAC.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                hAC.subnetID = 1;
                hAC.deviceID = 30;
                hAC.remark = "RGB";
                hAC.iDeviceTextID = 265;
                hAC.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;

                #endregion Create HDLRGBLightDevice

                #region Create a Sence

                if (Founded)
                {
                    TreeNode newnode = new TreeNode();
                    newnode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01638");
                    newnode.ImageIndex = CsConst.RGB;
                    newnode.SelectedImageIndex = CsConst.RGB;
                    node.Nodes.Add(newnode);

                    node = newnode;
                }
                else
                {
                    tvAll.SelectedNode = node;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(node));

                    // When an RGB node exists, its device is read from CurrentDevice after
                    // tvAll_AfterSelect runs for it.
                    hAC = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                }

                // sumChns is capped at 255. If a device already at 255 gets another request, the
                // handler returns at once, which also skips the later DevicesList add and
                // reselect. For example, with sumChns 254 and three requested, one channel is
                // added.
                byte chn = Convert.ToByte(tsbRGB.SelectedIndex + 1);
                for (byte i = 1; i <= chn; i++)
                {
                    if (hAC.sumChns + 1 > 255)
                    {
                        return;
                    }

                    hAC.sumChns = Convert.ToByte(hAC.sumChns + 1);

                    BasicRenvetoRGBLight bhAC = new BasicRenvetoRGBLight();
                    // The id is the list count plus one, and LoopID is the new sumChns. The name
                    // is "RGB" plus the loop, so the third channel is "RGB3".
                    bhAC.id = hAC.sumRGBLightDevice.Count + 1;
                    bhAC.myRGBLightDevice = new LightLogic();
                    bhAC.myRGBLightDevice.SubnetID = 0x01;
                    bhAC.myRGBLightDevice.DeviceID = 0x01;
                    bhAC.myRGBLightDevice.LoopID = Convert.ToByte(hAC.sumChns);
                    bhAC.myRGBLightDevice.Name = "RGB" + bhAC.myRGBLightDevice.LoopID.ToString();
                    bhAC.myRGBLightDevice.Type = DeviceType.LightRGB;
                    bhAC.curStatus = new byte[] { bhAC.myRGBLightDevice.LoopID, 248 };

                    hAC.sumRGBLightDevice.Add(bhAC);
                }

                #endregion Create a Sence

                // Only a newly built device is appended; an existing one was changed in place.
                if (Founded)
                {
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(hAC);
                }

                tvAll.SelectedNode = node;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(node));
            }
            catch { }
        }

        private void txtNetSubID_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtNetSubID.Text.Length > 0)
                {
                    String sTemp = txtNetSubID.Text;
                    // The box is rewritten through IsNumStringMode with bounds 0 and 254, and the
                    // device takes the rewritten value. An empty box changes nothing.
                    txtNetSubID.Text = HDLPF.IsNumStringMode(sTemp, 0, 254);
                    // Moves the caret to the end after the text is rewritten.
                    txtNetSubID.SelectionStart = txtNetSubID.TextLength;

                    // Only the network module takes the value. The rewritten text is converted to
                    // a byte, and a failed conversion is dropped by the catch.
                    if (CurrentDevice.bigType == 254)
                    {
                        RenvetoSimpleIPModel hIP = (RenvetoSimpleIPModel)CurrentDevice;
                        hIP.subnetID = Convert.ToByte(txtNetSubID.Text);
                    }
                }
            }
            catch
            {
            }
        }

        private void txtNetDeviceID_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtNetDeviceID.Text.Length > 0)
                {
                    String sTemp = txtNetDeviceID.Text;
                    // Same rule as the subnet box. An empty box is ignored.
                    txtNetDeviceID.Text = HDLPF.IsNumStringMode(sTemp, 0, 254);
                    // Moves the caret to the end after the text is rewritten.
                    txtNetDeviceID.SelectionStart = txtNetDeviceID.TextLength;

                    // Only the network module takes the value; a failed conversion is dropped by
                    // the catch.
                    if (CurrentDevice.bigType == 254)
                    {
                        RenvetoSimpleIPModel hIP = (RenvetoSimpleIPModel)CurrentDevice;
                        hIP.deviceID = Convert.ToByte(txtNetDeviceID.Text);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the single LongXi root node, its room flagged isLongxi, and a seven-channel
        /// special device. Nothing happens if a root with the LongXi image already exists.
        /// </summary>
        private void longXiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode rootnode = null;
                // roomNum is always 1, so room, node and device names end in "1", and every
                // channel uses subnet 1.
                byte roomNum = 1;

                for (int i = 0; i < tvAll.Nodes.Count; i++)
                {
                    if (tvAll.Nodes[i].ImageIndex == CsConst.LongXi &&
                        tvAll.Nodes[i].SelectedImageIndex == CsConst.LongXi)
                    {
                        return;
                    }
                }

                #region 2022/05/03 - 475/2.0.02
                // Uses the same project setup as the security module: a new list and project when
                // none exists, otherwise project 0 edited in place.
                ProjectInformation project = null;
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList = new List<ProjectInformation>();
                    project = new ProjectInformation();
                }
                else
                    project = myProjectList[0];

                if (project.RoomsList == null) project.RoomsList = new List<RoomInformation>();
                if (project.ScenesList == null) project.ScenesList = new List<ControlTemplates>();

                RoomInformation room = new RoomInformation();
                room.isLongxi = true;
                room.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "99357") + roomNum.ToString();
                // The room id is the room count plus one, and it is stored in the root node's Tag.
                room.iRoomId = project.RoomsList.Count + 1;

                project.RoomsList.Add(room);

                if (myProjectList.Count == 0)
                    myProjectList.Add(project);
                else
                    myProjectList[0] = project;
                #endregion  2022/05/03 - 475/2.0.02

                rootnode = new TreeNode();
                rootnode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99357") + roomNum.ToString();
                rootnode.Tag = room.iRoomId;
                rootnode.ImageIndex = CsConst.LongXi;
                rootnode.SelectedImageIndex = CsConst.LongXi;
                tvAll.Nodes.Add(rootnode);

                // FoundRoomID is given the new root, so iRoomID points at the room just added.
                FoundRoomID(rootnode);
                if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                    myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();

                LongxiSpecial specialDevice = new LongxiSpecial();
                if (specialDevice != null)
                {
                    // The special device uses subnet 255 and device 255, with ID set to the room's
                    // device count plus one.
                    specialDevice.subnetID = 255;
                    specialDevice.deviceID = 255;
                    specialDevice.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                    specialDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "99357") + roomNum.ToString();
                    specialDevice.sumChns = 7;
                    specialDevice.Longxi = new List<BasicRenvetoSimpleSpecialLongxi>();

                    // For each i from 1 to 7, DeviceID, LoopID, LongXiDeviceType and id are all i.
                    // The name is read from INI key "0274" followed by i, so i = 3 reads "02743".
                    for (byte i = 1; i <= specialDevice.sumChns; i++)
                    {
                        BasicRenvetoSimpleSpecialLongxi LongxiDevice = new BasicRenvetoSimpleSpecialLongxi();
                        LongxiDevice.myLongxi = new Shared.LongXiAC();
                        LongxiDevice.myLongxi.SubnetID = roomNum;
                        LongxiDevice.myLongxi.DeviceID = i;
                        LongxiDevice.myLongxi.LoopID = i;
                        LongxiDevice.myLongxi.LongXiDeviceType = i;
                        LongxiDevice.id = i;
                        LongxiDevice.curStatus[1] = CsConst.DisableEdit;
                        LongxiDevice.myLongxi.Name = CsConst.mstrINIDefault.IniReadValue("public", "0274" + i.ToString());
                        specialDevice.Longxi.Add(LongxiDevice);
                    }
                }

                myProjectList[0].RoomsList[iRoomID].DevicesList.Add(specialDevice);

                // Selecting the root and calling tvAll_AfterSelect shows the new room in the
                // editor.
                tvAll.SelectedNode = rootnode;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(rootnode));
            }
            catch { }

        }
        /// <summary>
        /// Has no body; clicking this item changes nothing.
        /// </summary>
        private void tsmRGB_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds a one-channel RenvetoSimpleLights device named "Door Lock" to the selected room and
        /// shows it as a node with image index 0, without selecting it. The Tag conversion runs
        /// before the try block, so a non-byte Tag throws out of this handler.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            byte bTag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
                TreeNode node = tvAll.SelectedNode;
                if (
                    node.ImageIndex == CsConst.DoorGroup ||
                    node.ImageIndex == CsConst.SecurityGroup ||
                    node.ImageIndex == 18)
                    return;

                // A level-1 selection is replaced by its parent, so the device node goes under
                // that parent.
                if (tvAll.SelectedNode.Level == 1 &&
                    tvAll.SelectedNode != null) //sel node is : Rooms - {RoomName}
                {
                    node = node.Parent;
                    FoundRoomID(node);
                }

                if (node != null && !selectNodeIsSenceType(tvAll))
                {
                    FoundRoomID(node);
                    if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                        myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();

                    // Defaults are ID count+1, subnet 1, device 30, bigType 14, smallType 3 and
                    // text id 265.
                    RenvetoDevice renvetoDevice = new RenvetoSimpleLights();

                    #region Add a sence

                    if (renvetoDevice != null)
                    {
                        renvetoDevice.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                        renvetoDevice.subnetID = 1;
                        renvetoDevice.deviceID = 30;
                        renvetoDevice.bigType = 14;
                        renvetoDevice.smallType = 3;
                        renvetoDevice.remark = "Door Lock";
                        renvetoDevice.iDeviceTextID = 265;

                        RenvetoSimpleLights hLights = (RenvetoSimpleLights)renvetoDevice;
                        hLights.sumLightChns = new List<DimmerChannel>();
                        hLights.sumChns = 1;

                        DimmerChannel lightChn = new DimmerChannel();
                        lightChn.id = 1;
                        lightChn.remark = "Door Lock";
                        // The single channel has id 1 and CsConst.DisableEdit in curStatus[1].
                        lightChn.curStatus[1] = CsConst.DisableEdit;//add 2021/07/25
                        hLights.sumLightChns.Add(lightChn);
                    }

                    // The device is appended after its channel is built, so a failure above leaves
                    // DevicesList unchanged.
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(renvetoDevice);
                    #endregion Add a sence

                    #region ShowOnTheView
                    TreeNode newNode = new TreeNode();
                    newNode.Text = renvetoDevice.remark;
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                    node.Nodes.Add(newNode);
                    #endregion ShowOnTheView
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Blocks the '/' and '\' keys in the template box; every other key passes through.
        /// </summary>
        private void tbTemplates_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '/' || e.KeyChar == '\\')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
    }
}
