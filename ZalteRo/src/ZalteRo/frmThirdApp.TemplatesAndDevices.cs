/*
 * Edits a scene's command list and adds devices to rooms for the project shown in tvAll. Commands
 * are edited as dgvListA rows with columns for index, subnet, device, control-type text and four
 * parameters. btnUpdateA_Click converts those rows back into ControlTargets through
 * ConvertorCommandListFromDatagridviewToPublicList and GetReadyCMDDataFromDataGrid, then stores
 * them on the selected scene, room scene or special scene. The Add*Device helpers and their menu
 * handlers build a device with numbered channels, append it to the DevicesList of the room chosen
 * by FoundRoomID, and add a child node under that room. Form fields shared by these methods
 * include myProjectList, iSceneID, iRoomID, TempCMD, TempCMDGroup and CurrentDevice, and only
 * myProjectList[0] is read or written. Most handlers swallow exceptions, so a failure keeps
 * whatever was changed before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ControlTargets = ZalteRo.UVCMD.ControlTargets;
using ValdaRix;
using System.Linq;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region Control Event
        /// <summary>
        /// Quick add: reads a row count from txtFrm and appends that many default commands to
        /// dgvListA. Null, empty or non-numeric text returns at once. Each row gets subnet 1,
        /// device 1, the SwitchOnOff mode and Param2 = 100, while Param1 counts up from 1. For
        /// example, typing 3 adds three rows with Param1 1, 2 and 3. A zero or negative count adds
        /// nothing because the loop never runs. A value too large for Int32 throws inside the try
        /// and is swallowed.
        /// </summary>
        private void btnSure_Click(object sender, System.EventArgs e)  //编辑界面上的快速添加
        {
            //空
            if (this.txtFrm.Text == null || this.txtFrm.Text == "")
            {
                return;
            }

            if (!RENVETOSysPF.IsNumeric(this.txtFrm.Text.ToString()))
            {
                return;
            }

            // The wait cursor is reset after the catch rather than inside the try, so a failing
            // conversion still restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                int num = Convert.ToInt32(this.txtFrm.Text.ToString());
                for (int i = 0; i < num; i++)
                {
                    ControlTargets controlTargets = new ControlTargets();

                    controlTargets.SubnetID = 1;
                    controlTargets.DeviceID = 1;
                    controlTargets.Type = (int)ControllerButtonConvertors.RenvetoPublicKeyMode.SwitchOnOff;         //0x59
                    // Param1 is the row's position plus one, so the quick-added rows are numbered
                    // 1, 2, 3 and so on.
                    controlTargets.Param1 = (Byte)(i + 1);
                    controlTargets.Param2 = 100;

                    // Each command goes through the same display path as any other single command,
                    // so the new rows get the converted control text and parameter strings.
                    DisplayCMDToDataGrid(controlTargets);
                }
            }
            catch
            {

            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Appends one ControlTargets as a new grid row. ButtonControlType first turns Type into
        /// its display text. RENVETOSysPF.SetParams then rewrites that text and the four parameter
        /// strings by ref for this.mywdDevicerType, so the grid shows the converted strings rather
        /// than the raw bytes. Any exception drops the row without a message.
        /// </summary>
        private void DisplayCMDToDataGrid(ControlTargets oCmd)  //单个命令显示
        {
            try
            {
                String ssss = "";
                ssss = ButtonControlType.ConvertorKeyModeToPublicModeGroup(oCmd.Type);
                String strP1 = "0";
                String strP2 = "0";
                String strP3 = "0";
                String strP4 = "0";

                strP1 = oCmd.Param1.ToString();
                strP2 = oCmd.Param2.ToString();
                strP3 = oCmd.Param3.ToString();
                strP4 = oCmd.Param4.ToString();
                RENVETOSysPF.SetParams(ref ssss, ref strP1, ref strP2, ref strP3, ref strP4, this.mywdDevicerType);

                // Column 0 comes from RENVETOSysPF.GetIndexFromBuffers on the current grid as a
                // byte; oCmd.ID is not used for the displayed index.
                byte newIndex = RENVETOSysPF.GetIndexFromBuffers(this.dgvListA, 0, 0);

                // GetReadyCMDDataFromDataGrid, dgvListA_CellClick, copy_Click and paste_Click all
                // read cells by position, so this column order must stay the same.
                this.dgvListA.Rows.Add(newIndex.ToString(), oCmd.SubnetID.ToString(),
                    oCmd.DeviceID, ssss, strP1, strP2, strP3, strP4);
            }
            catch
            {

            }
        }

        #region 转换函数

        /// <summary>
        /// Saves the grid and the name box into the item selected in tvAll. The grid is converted
        /// into TempCMDGroup first, then the selected node picks the target. A root-level scene
        /// node writes Name and GpCMD into ScenesList[iSceneID]. A level-1 room-scene or
        /// special-scene node whose CurrentDevice has the matching type gets remark and CMD. The
        /// node text is updated even when no branch matched. A null SelectedNode throws and is
        /// swallowed.
        /// </summary>
        private void btnUpdateA_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.setAllControlVisible(false);
                // The conversion assigns a new list to TempCMDGroup each time, so the list stored
                // on a scene is not changed by later conversions for another item.
                ConvertorCommandListFromDatagridviewToPublicList(ref TempCMDGroup);

                if (tvAll.SelectedNode.Level == 0 && tvAll.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_SCENES)
                {
                    // FoundSceneID sets the shared iSceneID from this node, and the two writes
                    // below index ScenesList with it, so it must run first.
                    FoundSceneID(tvAll.SelectedNode);

                    myProjectList[0].ScenesList[iSceneID].Name = tbTemplates.Text;
                    myProjectList[0].ScenesList[iSceneID].GpCMD = TempCMDGroup;

                }
                else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_ROOM_SCEN
                   && CurrentDevice is RoomScene)
                {
                    (CurrentDevice as RoomScene).remark = tbTemplates.Text;
                    (CurrentDevice as RoomScene).CMD = TempCMDGroup;

                    // The icon choice is saved only while cbSceneIconBox is visible; when the box
                    // is hidden, SceneImageIndex keeps its previous value.
                    if (cbSceneIconBox.Visible)
                    {
                        (CurrentDevice as RoomScene).SceneImageIndex = cbSceneIconBox.SelectedIndex;
                    }
                }
                else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_SPECIAL_SCENE
                   && CurrentDevice is SpecialScene)
                {
                    (CurrentDevice as SpecialScene).remark = tbTemplates.Text;
                    (CurrentDevice as SpecialScene).CMD = TempCMDGroup;
                }

                // Renames the tree node to match the name box, whichever of the branches above
                // ran.
                this.tvAll.SelectedNode.Text = tbTemplates.Text;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds TmpGroup from every grid row. A fresh list is assigned before anything else, so
        /// an empty grid yields an empty list rather than the old commands. Each row is added as
        /// the TempCMD object that GetReadyCMDDataFromDataGrid leaves in the form field, so that
        /// call must come before the Add. If a row throws, TmpGroup keeps the rows converted before
        /// it.
        /// </summary>
        private void ConvertorCommandListFromDatagridviewToPublicList(ref List<ControlTargets> TmpGroup)
        {
            try
            {
                TmpGroup = new List<ControlTargets>();
                if (this.dgvListA.Rows == null || this.dgvListA.Rows.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < this.dgvListA.RowCount; i++)
                {
                    byte[] newCmd = this.GetReadyCMDDataFromDataGrid(i);

                    // GetReadyCMDDataFromDataGrid creates a new TempCMD on every call, so each
                    // list entry is a separate object and not the same one added repeatedly.
                    TmpGroup.Add(TempCMD);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a 9-byte command for grid row i and mirrors it into a new TempCMD form field.
        /// Byte 0 is always 0. Byte 1 is the column-0 index when that cell is numeric, and stays 0
        /// otherwise. Byte 2 is the control type converted from the column-3 text. Bytes 3 to 8 are
        /// copied from RENVETOSysPF.GetReadyCMDDataFromDataGrid. A null cell throws on ToString,
        /// and an index above 255 makes Convert.ToByte throw.
        /// </summary>
        private byte[] GetReadyCMDDataFromDataGrid(int i)
        {
            Byte[] cmd = new byte[9];
            cmd[0] = 0;

            if (RENVETOSysPF.IsNumeric(dgvListA[0, i].Value.ToString()))
            {
                cmd[1] = Convert.ToByte(dgvListA[0, i].Value.ToString());    //ID
            }

            cmd[2] = ButtonControlType.ConvertorKeyControlTypeToPublicModeGroup(dgvListA[3, i].Value.ToString());
            // Only bytes 3 to 8 of the helper's array are taken; bytes 0 to 2 were already filled
            // above.
            Byte[] tempCMD = RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgvListA, i, this.mywdDevicerType);
            cmd[3] = tempCMD[3];
            cmd[4] = tempCMD[4];
            cmd[5] = tempCMD[5];
            cmd[6] = tempCMD[6];
            cmd[7] = tempCMD[7];
            cmd[8] = tempCMD[8];

            //Used Common Commands To Set Module Parameters
            TempCMD = new ControlTargets();
            // Field order follows the byte layout: 1 is ID, 2 is Type, 3 is SubnetID, 4 is
            // DeviceID, and 5 to 8 are Param1 to Param4.
            TempCMD.ID = cmd[1];
            TempCMD.Type = cmd[2];
            TempCMD.SubnetID = cmd[3];
            TempCMD.DeviceID = cmd[4];
            TempCMD.Param1 = cmd[5];
            TempCMD.Param2 = cmd[6];
            TempCMD.Param3 = cmd[7];
            TempCMD.Param4 = cmd[8];

            return cmd;
        }
        #endregion
        #endregion

        #region Methods For Template
        /// <summary>
        /// Loads the clicked row's subnet, device and control-type cells into txtSub, txtDev and
        /// cbControlType, and gives each editor to RENVETOSysPF.addcontrols with its column index.
        /// A header click (RowIndex below 0) only hides the editors. The three change handlers are
        /// then called directly with null event args, in that order. This refreshes the dependent
        /// controls even when the new text equals the old and no change event fired.
        /// </summary>
        private void dgvListA_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.setAllControlVisible(false);
                if (e.RowIndex < 0)
                {
                    return;
                }
                //Set SubnetID
                txtSub.Text = dgvListA[1, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(1, e.RowIndex, this.txtSub, dgvListA);
                //Set DeviceID
                txtDev.Text = dgvListA[2, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(2, e.RowIndex, this.txtDev, dgvListA);

                cbControlType.Text = dgvListA[3, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(3, e.RowIndex, this.cbControlType, dgvListA);


                // The handlers get null as their event args, so they must not read the args.
                this.txtSub_TextChanged(this.txtSub, null);
                this.txtDev_TextChanged(this.txtDev, null);
                this.cbControlType_SelectedIndexChanged(this.cbControlType, null);
            }
            catch
            {
            }
        }

        private void dgvListA_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void dgvListA_DragEnter(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Copies the selected rows in two forms: each selected row's eight cells as strings into
        /// CsConst.RowObj, and the grid as clipboard text through
        /// RENVETOSysPF.CopyDataGridViewToClipboard. It does nothing when the grid is empty or no
        /// row is selected. RowObj is replaced rather than appended, so each copy discards the
        /// previous one. A null cell throws on ToString, which leaves RowObj holding only the rows
        /// read so far and skips the clipboard step.
        /// </summary>
        private void copy_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!(this.dgvListA.RowCount > 0))
                {
                    return;
                }
                if (!(this.dgvListA.SelectedRows.Count > 0))
                {
                    return;
                }
                this.setAllControlVisible(false);
                CsConst.RowObj = new List<object[]>();
                // The loop walks Rows by index instead of SelectedRows, so RowObj holds the copied
                // rows top to bottom whatever order they were selected in.
                for (int i = 0; i < this.dgvListA.Rows.Count; i++)
                {
                    if (this.dgvListA.Rows[i].Selected)
                    {
                        object[] item = new object[]
					{
						dgvListA.Rows[i].Cells[0].Value.ToString(),
						dgvListA.Rows[i].Cells[1].Value.ToString(),
						dgvListA.Rows[i].Cells[2].Value.ToString(),
						dgvListA.Rows[i].Cells[3].Value.ToString(),
						dgvListA.Rows[i].Cells[4].Value.ToString(),
						dgvListA.Rows[i].Cells[5].Value.ToString(),
						dgvListA.Rows[i].Cells[6].Value.ToString(),
						dgvListA.Rows[i].Cells[7].Value.ToString()
					};
                        CsConst.RowObj.Add(item);
                    }
                }
                RENVETOSysPF.CopyDataGridViewToClipboard(this.dgvListA);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pastes into dgvListA. If the clipboard holds any text,
        /// RENVETOSysPF.PasteFromClipboardToDataGridView handles it and RowObj is ignored. Only
        /// when the clipboard has no text does it use CsConst.RowObj from copy_Click. That fallback
        /// also needs a non-empty grid and at least one selected row.
        /// </summary>
        private void paste_Click(object sender, System.EventArgs e)
        {
            try
            {
                setAllControlVisible(false);

                string clipboardContents = Clipboard.GetText();
                if (!String.IsNullOrEmpty(clipboardContents))
                //not a future-proof way to determine object type on clipboard, should use IDataObject
                {
                    RENVETOSysPF.PasteFromClipboardToDataGridView(this.dgvListA);
                }
                else //Command Group 16 Lines copy
                {
                    if (CsConst.RowObj == null || !(CsConst.RowObj.Count > 0))
                    {
                        return;
                    }
                    if (!(this.dgvListA.RowCount > 0))
                    {
                        return;
                    }
                    if (!(this.dgvListA.SelectedRows.Count > 0))
                    {
                        return;
                    }

                    // iindex becomes the first selected row in grid order. jindex ends one past
                    // the last row written in place.
                    int iindex = 0;
                    int jindex = 0;
                    for (int i = 0; i < this.dgvListA.RowCount; i++)
                    {
                        if (this.dgvListA.Rows[i].Selected)
                        {
                            iindex = i;
                            break;
                        }
                    }
                    // Copied rows overwrite columns 1 to 7 starting at iindex, and each target row
                    // keeps its own column-0 index. Rows that run past the end are appended
                    // instead. Example: a 4-row grid, a selection starting at row 2 and three
                    // copied rows. Rows 2 and 3 are overwritten, jindex becomes 4, and the third
                    // copied row is appended.
                    for (int i = 0; i < CsConst.RowObj.Count; i++)
                    {
                        if (iindex + i < this.dgvListA.RowCount)
                        {
                            jindex = iindex + i + 1;
                            for (int j = 1; j <= 7; j++)
                            {
                                this.dgvListA.Rows[iindex + i].Cells[j].Value = CsConst.RowObj[i][j];
                            }
                        }
                        else
                        {
                            // The new index is the last row's column 0 plus one, read again for
                            // each append, so successive appends keep counting up. A non-numeric
                            // value there throws and stops the paste.
                            int iIDMax = Convert.ToInt32(this.dgvListA[0, this.dgvListA.RowCount - 1].Value.ToString());
                            object[] item = new object[]
						{
							(iIDMax+1).ToString(),
							CsConst.RowObj[i][1],
							CsConst.RowObj[i][2],
							CsConst.RowObj[i][3],
							CsConst.RowObj[i][4],
							CsConst.RowObj[i][5],
							CsConst.RowObj[i][6],
							CsConst.RowObj[i][7]
						};
                            this.dgvListA.Rows.Add(item);
                        }
                    }
                    // When more rows are selected than were copied, the rows from jindex onward
                    // are filled with the first copied row, up to the surplus count and the grid
                    // end. The fill goes by position, whether or not those rows are selected.
                    // Example: 5 rows selected from row 0 and 2 rows copied. Rows 0 and 1 get the
                    // copies, then rows 2, 3 and 4 each get the first copied row.
                    if (this.dgvListA.SelectedRows.Count > CsConst.RowObj.Count)
                    {
                        for (int i = 0; i < this.dgvListA.SelectedRows.Count - CsConst.RowObj.Count; i++)
                        {
                            if (jindex + i < this.dgvListA.RowCount)
                            {
                                for (int j = 1; j <= 7; j++)
                                {
                                    this.dgvListA.Rows[jindex + i].Cells[j].Value = CsConst.RowObj[0][j];
                                }
                            }
                        }
                    }
                    this.dgvListA.Refresh();

                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Writes each edit of the name box straight into the model and the selected node. It uses
        /// the same node tests as btnUpdateA_Click but sets only the name or remark, never the
        /// commands. Nothing here catches exceptions, so with no selected node the first access
        /// throws out of the handler.
        /// </summary>
        private void tbTemplates_TextChanged(object sender, System.EventArgs e)
        {
            if (tvAll.SelectedNode.Level == 0 && tvAll.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_SCENES)
            {
                // FoundSceneID refreshes iSceneID for this node before ScenesList is indexed.
                FoundSceneID(tvAll.SelectedNode);
                myProjectList[0].ScenesList[iSceneID].Name = tbTemplates.Text;
            }
            else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_ROOM_SCEN
                     && CurrentDevice is RoomScene)
            {
                (CurrentDevice as RoomScene).remark = tbTemplates.Text;
            }
            else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_SPECIAL_SCENE
                 && CurrentDevice is SpecialScene)
            {
                (CurrentDevice as SpecialScene).remark = tbTemplates.Text;
            }

            this.tvAll.SelectedNode.Text = tbTemplates.Text;
        }


        /// <summary>
        /// Appends a new scene to myProjectList[0].ScenesList and a matching root node to tvAll.
        /// The number is the current scene count plus one. For example, with 2 scenes the new one
        /// gets ID 3 and a name made of the button caption followed by 3. If no project exists yet,
        /// one is created with empty RoomsList and ScenesList and added to myProjectList. The
        /// node's Tag holds the ID as a string.
        /// </summary>
        private void btnAddScene_Click(object sender, EventArgs e)
        {
            try
            {
                this.setAllControlVisible(false);   //隐藏所有控件

                ControlTemplates AddScene = new ControlTemplates();
                // A null project list, an empty list or a null ScenesList all count as zero
                // scenes, so the first scene gets ID 1.
                int iSceneCount = (myProjectList == null || myProjectList.Count == 0 || myProjectList[0].ScenesList == null) ? 0 : myProjectList[0].ScenesList.Count;
                AddScene.Name = btnAddScene.Text.ToString() + (iSceneCount + 1).ToString();
                AddScene.ID = iSceneCount + 1;
                AddScene.isSelected = true;

                if (AddScene != null)
                {
                    ProjectInformation oDevices = null;
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList = new List<ProjectInformation>();
                        oDevices = new ProjectInformation();
                    }
                    else
                    {
                        oDevices = myProjectList[0];
                    }
                    // Both lists are created when missing, so later code can index RoomsList and
                    // ScenesList of this project without null checks.
                    if (oDevices.RoomsList == null)
                        oDevices.RoomsList = new List<RoomInformation>();
                    if (oDevices.ScenesList == null)
                        oDevices.ScenesList = new List<ControlTemplates>();

                    oDevices.ScenesList.Add(AddScene);
                    // A new project is added to the empty list; an existing one is written back
                    // into slot 0, which is the same object.
                    if (myProjectList.Count == 0)
                    {
                        myProjectList.Add(oDevices);
                    }
                    else
                    {
                        myProjectList[0] = oDevices;
                    }

                    TreeNode newNode = new TreeNode();
                    newNode.Text = AddScene.Name;
                    newNode.Tag = AddScene.ID.ToString();

                    newNode.ImageIndex = (int)DevImgIndex.IMG_SCENES;
                    newNode.SelectedImageIndex = (int)DevImgIndex.IMG_SCENES;

                    tvAll.Nodes.Add(newNode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a curtain device and its channels to the room of the selected tree node. RGB,
        /// ground and multi room nodes are refused, and selectNodeIsSenceType must be false. A
        /// level-1 selection is replaced by its parent, so the device and node go under the parent
        /// and not under the selected child. FoundRoomID sets the shared iRoomID, which indexes
        /// myProjectList[0].RoomsList. Only ModuleCurtainDouble uses ChannelsCount; every other
        /// subtype gets one channel.
        /// </summary>
        private void AddCurtainDevice(string sName, byte bytTag, int ChannelsCount, byte subID, byte devID)
        {
            if (tvAll.SelectedNode == null)
            {
                return;
            }
            if (tvAll.Nodes == null)
            {
                return;
            }
            if (myProjectList == null)
            {
                return;
            }

            byte bDeviceType = bytTag;
            try
            {
                TreeNode currentNode = tvAll.SelectedNode;
                if (currentNode.ImageIndex == (int)DevImgIndex.RGB_ROOM || currentNode.ImageIndex == (int)DevImgIndex.GROUND_ROOM || currentNode.ImageIndex == (int)DevImgIndex.MULTI_ROOM)
                {
                    return;
                }

                // SelectedNode is already known to be non-null from the guard above, so the Level
                // test can come first.
                if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                {
                    currentNode = currentNode.Parent;
                    FoundRoomID(currentNode);
                }
                if (currentNode != null && !selectNodeIsSenceType(tvAll))
                {
                    // FoundRoomID runs again on the final node, so iRoomID matches currentNode
                    // whichever branch ran.
                    FoundRoomID(currentNode);

                    RoomInformation AddACRoom = myProjectList[0].RoomsList[iRoomID];
                    if (AddACRoom.DevicesList == null)
                    {
                        AddACRoom.DevicesList = new List<RenvetoDevice>();
                    }

                    RenvetoDevice AddNewCur = new RenvetoSimpleCurtains();
                    if (AddNewCur != null)
                    {
                        AddNewCur.subnetID = subID;
                        AddNewCur.deviceID = devID;
                        AddNewCur.bigType = (int)LoadTypes.ModuleCurtain;
                        AddNewCur.smallType = bDeviceType;
                        AddNewCur.remark = sName;

                        RenvetoSimpleCurtains SimpleCur = (RenvetoSimpleCurtains)AddNewCur;
                        SimpleCur.sumCurtainChns = new List<BasicCurtain>();

                        // Convert.ToByte throws for a count above 255, and the catch then abandons
                        // the add before the device is stored.
                        if (AddNewCur.smallType == (int)LoadSubTypes.ModuleCurtainDouble)
                        {
                            SimpleCur.sumChns = Convert.ToByte(ChannelsCount);
                        }
                        else
                        {
                            SimpleCur.sumChns = 1;
                        }

                        // Channel ids run from 1 to sumChns.
                        for (byte i = 1; i <= SimpleCur.sumChns; i++)
                        {
                            BasicCurtain AddCurtainChn = new BasicCurtain();
                            AddCurtainChn.id = i;

                            // CUSTOM_MODULE channels use one fixed INI key for their name. Other
                            // subtypes use a key built from a prefix and the subtype number, with
                            // an empty string passed as the default.
                            if (AddNewCur.smallType == (int)LoadSubTypes.CUSTOM_MODULE)
                            {
                                AddCurtainChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "01593", "");
                            }
                            else
                            {
                                AddCurtainChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "0159" + AddNewCur.smallType.ToString(), "");  //默认名称
                            }
                            // Each new channel gets 248 written into curStatus[1].
                            AddCurtainChn.curStatus[1] = 248;//状态
                            SimpleCur.sumCurtainChns.Add(AddCurtainChn);
                        }

                        AddACRoom.DevicesList.Add(AddNewCur);
                    }

                    // The node carries no Tag; only its text and the curtain image mark it.
                    TreeNode newNode = new TreeNode();
                    newNode.Text = sName;

                    newNode.ImageIndex = (int)DevImgIndex.IMG_SIMPLECURTAIN;
                    newNode.SelectedImageIndex = (int)DevImgIndex.IMG_SIMPLECURTAIN;

                    currentNode.Nodes.Add(newNode);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Adds a curtain from a menu item. The Tag gives the subtype byte and the Text becomes the
        /// device name. For ModuleCurtainDouble, the first space-separated word of the Text is the
        /// channel count, so a Text beginning "2 " gives 2 channels. The address is fixed at subnet
        /// 1, device 20. The Tag is parsed before the try, so a Tag that is not a byte throws out
        /// of the handler.
        /// </summary>
        private void curtainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null)
            {
                return;
            }
            if (tvAll.Nodes == null)
            {
                return;
            }
            if (myProjectList == null)
            {
                return;
            }

            if ((sender as ToolStripMenuItem).Tag == null)
            {
                return;
            }

            Byte bDeviceType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                int iPortsNums = 0;
                if (bDeviceType == (int)LoadSubTypes.ModuleCurtainDouble)//Curtain Single Or Double
                {
                    // Leading text that is non-numeric or above 255 throws here and is swallowed,
                    // so no curtain is added.
                    iPortsNums = Convert.ToByte(Convert.ToInt32((sender as ToolStripMenuItem).Text.Split(' ')[0].ToString()));
                }
                AddCurtainDevice((sender as ToolStripMenuItem).Text, bDeviceType, iPortsNums, 1, 20);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a dimmer as RenvetoSimpleLights with bigType ModuleLights and ChannelsCount
        /// channels numbered from 1. It uses the same room lookup and node placement as
        /// AddCurtainDevice. iIndex = 0xffff means every channel gets the default INI name. Any
        /// other iIndex asks CommonChannelParmam(iIndex, channel) for a remark and falls back to
        /// the default when that is null or empty.
        /// </summary>
        private void AddDimmerDevice(byte bytTag, string sName, int ChannelsCount, Byte subID, Byte devID, int iIndex = 0xffff, List<Byte> selectedChns = null)
        {
            try
            {
                if (tvAll.SelectedNode == null)
                {
                    return;
                }
                if (tvAll.Nodes == null)
                {
                    return;
                }
                if (myProjectList == null)
                {
                    return;
                }

                byte bDeviceType = bytTag;
                try
                {
                    TreeNode currentNode = tvAll.SelectedNode;
                    if (currentNode.ImageIndex == (int)DevImgIndex.RGB_ROOM || currentNode.ImageIndex == (int)DevImgIndex.GROUND_ROOM || currentNode.ImageIndex == (int)DevImgIndex.MULTI_ROOM)
                    {
                        return;
                    }

                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        currentNode = currentNode.Parent;
                        FoundRoomID(currentNode);
                    }
                    if (currentNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        FoundRoomID(currentNode);

                        RoomInformation AddACRoom = myProjectList[0].RoomsList[iRoomID];
                        if (AddACRoom.DevicesList == null)
                        {
                            AddACRoom.DevicesList = new List<RenvetoDevice>();
                        }

                        RenvetoDevice AddNewDimmer = new RenvetoSimpleLights();
                        if (AddNewDimmer != null)
                        {
                            AddNewDimmer.subnetID = subID;
                            AddNewDimmer.deviceID = devID;
                            AddNewDimmer.bigType = (int)LoadTypes.ModuleLights;
                            AddNewDimmer.smallType = bDeviceType;
                            AddNewDimmer.remark = sName;

                            RenvetoSimpleLights SimpleLight = (RenvetoSimpleLights)AddNewDimmer;
                            SimpleLight.sumLightChns = new List<DimmerChannel>();
                            SimpleLight.sumChns = Convert.ToByte(ChannelsCount);
                            for (byte i = 1; i <= SimpleLight.sumChns; i++)
                            {
                                DimmerChannel AddLightChn = new DimmerChannel();
                                AddLightChn.id = i;

                                // selectedChns limits which channels get 248 in curStatus[1], and
                                // null means all of them. Example: with 4 channels and
                                // selectedChns {1, 3}, only channels 1 and 3 are written; 2 and 4
                                // keep their initial status.
                                if (selectedChns == null || selectedChns.Contains(i))
                                    AddLightChn.curStatus[1] = 248;//状态

                                if (iIndex != 0xffff)
                                {
                                    //give port remark
                                    CommonChannelParmam channelSetting = new CommonChannelParmam(iIndex, i);
                                    if (channelSetting.ChannelRemak == "" || channelSetting.ChannelRemak == null)
                                    {
                                        AddLightChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "99598", "");
                                    }
                                    else
                                    {
                                        AddLightChn.remark = channelSetting.ChannelRemak;
                                    }
                                }
                                else
                                {
                                    AddLightChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "99598", "");
                                }

                                SimpleLight.sumLightChns.Add(AddLightChn);
                            }

                            AddACRoom.DevicesList.Add(AddNewDimmer);
                        }

                        TreeNode newNode = new TreeNode();
                        newNode.Text = sName;

                        newNode.ImageIndex = (int)DevImgIndex.IMG_DIMMER;
                        newNode.SelectedImageIndex = (int)DevImgIndex.IMG_DIMMER;

                        currentNode.Nodes.Add(newNode);
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a CCT light device whose smallType is always GeneraLightLoad, with iDeviceTextID
        /// 265. Each channel is a BasicRenvetoCCTLight wrapping a Shared.LightDALI that has the
        /// device's subnet and device and a LoopID equal to the running sumChns. The device ID is
        /// the room's device count plus one, so a room with 3 devices gives ID 4. Each name comes
        /// from CommonChannelParmam(iIndex, i), or "CCT" plus the loop number (such as "CCT2") when
        /// that remark is null or empty.
        /// </summary>
        private void AddCCTDevice(byte bytTag, string sName, int ChannelsCount, Byte subID, Byte devID, int iIndex, List<Byte> selectedChns = null)
        {
            try
            {
                if (tvAll.SelectedNode == null)
                {
                    return;
                }
                if (tvAll.Nodes == null)
                {
                    return;
                }
                if (myProjectList == null)
                {
                    return;
                }

                byte bDeviceType = bytTag;
                try
                {
                    TreeNode currentNode = tvAll.SelectedNode;
                    if (currentNode.ImageIndex == (int)DevImgIndex.RGB_ROOM || currentNode.ImageIndex == (int)DevImgIndex.GROUND_ROOM || currentNode.ImageIndex == (int)DevImgIndex.MULTI_ROOM)
                    {
                        return;
                    }

                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        currentNode = currentNode.Parent;
                        FoundRoomID(currentNode);
                    }
                    if (currentNode != null && !selectNodeIsSenceType(tvAll))
                    {
                        FoundRoomID(currentNode);

                        RoomInformation AddACRoom = myProjectList[0].RoomsList[iRoomID];
                        if (AddACRoom.DevicesList == null)
                        {
                            AddACRoom.DevicesList = new List<RenvetoDevice>();
                        }

                        RenvetoSimpleCCTLightDevice AddNewDimmer = new RenvetoSimpleCCTLightDevice();
                        AddNewDimmer.bigType = (int)LoadTypes.ModuleLights;
                        AddNewDimmer.smallType = (int)LoadSubTypes.GeneraLightLoad;
                        AddNewDimmer.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                        AddNewDimmer.subnetID = subID;
                        AddNewDimmer.deviceID = devID;
                       
                        AddNewDimmer.remark = sName;
                        AddNewDimmer.iDeviceTextID = 265;
                        AddNewDimmer.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                        for (Byte i = 1; i <= ChannelsCount; i++)
                        {
                            // Returns before sumChns would pass 255. Because this exits the
                            // method, the partly built device is never added to the room or the
                            // tree.
                            if (AddNewDimmer.sumChns + 1 > byte.MaxValue) return;
                            AddNewDimmer.sumChns = Convert.ToByte(AddNewDimmer.sumChns + 1);

                            BasicRenvetoCCTLight CCTLigh = new BasicRenvetoCCTLight();
                            CCTLigh.id = AddNewDimmer.sumCCTLightDevice.Count + 1;

                            CCTLigh.myCCTLightDevice = new Shared.LightDALI();
                            CCTLigh.myCCTLightDevice.SubnetID = subID;
                            CCTLigh.myCCTLightDevice.DeviceID = devID;
                            CCTLigh.myCCTLightDevice.LoopID = Convert.ToByte(AddNewDimmer.sumChns);

                            //give port remark  
                            CommonChannelParmam channelSetting = new CommonChannelParmam(iIndex, i);
                            if (channelSetting.ChannelRemak == "" || channelSetting.ChannelRemak == null)
                            {
                                CCTLigh.myCCTLightDevice.Name = "CCT" + CCTLigh.myCCTLightDevice.LoopID.ToString();
                            }
                            else
                            {
                                CCTLigh.myCCTLightDevice.Name = channelSetting.ChannelRemak;
                            }

                            CCTLigh.myCCTLightDevice.Type = Shared.DeviceType.LightDALI;
                            // curStatus is replaced by a two-byte array holding the loop id and
                            // 248.
                            CCTLigh.curStatus = new byte[] { CCTLigh.myCCTLightDevice.LoopID, 248 };

                            AddNewDimmer.sumCCTLightDevice.Add(CCTLigh);
                        }

                        // Adds through myProjectList[0].RoomsList[iRoomID], which is the room
                        // already held in AddACRoom.
                        myProjectList[0].RoomsList[iRoomID].DevicesList.Add(AddNewDimmer);

                        TreeNode newNode = new TreeNode();
                        newNode.Text = sName;

                        newNode.ImageIndex = (int)DevImgIndex.IMG_CCTLIGHT;
                        newNode.SelectedImageIndex = (int)DevImgIndex.IMG_CCTLIGHT;

                        currentNode.Nodes.Add(newNode);
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a dimmer from a menu item. The Tag gives the subtype, the Text gives the name, and
        /// the first space-separated word of the Text gives the channel count; for example, a Text
        /// beginning "4 " yields four channels. The device goes to subnet 1, device 30, with every
        /// channel marked and default channel names (0xffff). The Tag is parsed before the try, so
        /// a non-byte Tag throws out of the handler.
        /// </summary>
        private void dimmerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null)
            {
                return;
            }
            if (tvAll.Nodes == null)
            {
                return;
            }
            if (myProjectList == null)
            {
                return;
            }
            if ((sender as ToolStripMenuItem).Tag == null)
            {
                return;
            }

            byte bDeviceType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
                AddDimmerDevice(bDeviceType, (sender as ToolStripMenuItem).Text, Convert.ToByte((Convert.ToInt32((sender as ToolStripMenuItem).Text.Split(' ')[0].ToString()))), 1, 30, 0xffff, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a relay as RenvetoSimpleLights with bigType ModuleLights, the caller's subtype and
        /// the relay image. The channel marking and remark rules match AddDimmerDevice, except that
        /// the default channel name comes from a different INI key. A single try covers the whole
        /// method.
        /// </summary>
        private void AddRelayDeviceType(byte bytTag, string sName, int ChannelsCount, byte subID, byte devID, int iIndex = 0xffff, List<Byte> selectedChns = null)
        {
            try
            {
                if (tvAll.SelectedNode == null)
                {
                    return;
                }
                if (tvAll.Nodes == null)
                {
                    return;
                }
                if (myProjectList == null)
                {
                    return;
                }

                byte bDeviceType = bytTag;

                TreeNode currentNode = tvAll.SelectedNode;
                if (currentNode.ImageIndex == (int)DevImgIndex.RGB_ROOM || currentNode.ImageIndex == (int)DevImgIndex.GROUND_ROOM || currentNode.ImageIndex == (int)DevImgIndex.MULTI_ROOM)
                {
                    return;
                }

                if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                {
                    currentNode = currentNode.Parent;
                    FoundRoomID(currentNode);
                }
                if (currentNode != null && !selectNodeIsSenceType(tvAll))
                {
                    FoundRoomID(currentNode);

                    RoomInformation AddACRoom = myProjectList[0].RoomsList[iRoomID];
                    if (AddACRoom.DevicesList == null)
                    {
                        AddACRoom.DevicesList = new List<RenvetoDevice>();
                    }

                    RenvetoDevice AddNewRelay = new RenvetoSimpleLights();
                    if (AddNewRelay != null)
                    {
                        AddNewRelay.subnetID = subID;
                        AddNewRelay.deviceID = devID;
                        AddNewRelay.bigType = (int)LoadTypes.ModuleLights;
                        AddNewRelay.smallType = bDeviceType;
                        AddNewRelay.remark = sName;

                        RenvetoSimpleLights SimpleDimmer = (RenvetoSimpleLights)AddNewRelay;
                        SimpleDimmer.sumLightChns = new List<DimmerChannel>();
                        SimpleDimmer.sumChns = Convert.ToByte(ChannelsCount);
                        for (byte i = 1; i <= SimpleDimmer.sumChns; i++)
                        {
                            DimmerChannel AddLightChn = new DimmerChannel();
                            AddLightChn.id = i;

                            if (selectedChns == null || selectedChns.Contains(i))
                                AddLightChn.curStatus[1] = 248;//状态
                            if (iIndex != 0xffff)
                            {
                                //give port remark
                                CommonChannelParmam channelSetting = new CommonChannelParmam(iIndex, i);
                                if (channelSetting.ChannelRemak == "" || channelSetting.ChannelRemak == null)
                                {
                                    AddLightChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "99597", "");
                                }
                                else
                                {
                                    AddLightChn.remark = channelSetting.ChannelRemak;
                                }
                            }
                            else
                            {
                                AddLightChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "99597", "");
                            }


                            SimpleDimmer.sumLightChns.Add(AddLightChn);
                        }

                        AddACRoom.DevicesList.Add(AddNewRelay);
                    }

                    TreeNode newNode = new TreeNode();
                    newNode.Text = sName;

                    newNode.ImageIndex = (int)DevImgIndex.IMG_RELAY;
                    newNode.SelectedImageIndex = (int)DevImgIndex.IMG_RELAY;

                    currentNode.Nodes.Add(newNode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a one-channel HVAC device at the fixed address subnet 1, device 40 to the selected
        /// room. The subtype comes from the menu item's Tag. Both the device remark and the node
        /// text come from the INI table, not from the menu Text. Unlike the other menu handlers,
        /// the Tag is read inside the try, so a missing or invalid Tag is swallowed, although the
        /// room may already have received an empty DevicesList.
        /// </summary>
        private void hVACToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null)
            {
                return;
            }
            if (tvAll.Nodes == null)
            {
                return;
            }
            if (myProjectList == null)
            {
                return;
            }
            try
            {
                TreeNode currentNode = tvAll.SelectedNode;
                if (currentNode.ImageIndex == (int)DevImgIndex.RGB_ROOM || currentNode.ImageIndex == (int)DevImgIndex.GROUND_ROOM || currentNode.ImageIndex == (int)DevImgIndex.MULTI_ROOM)
                {
                    return;
                }

                if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                {
                    currentNode = currentNode.Parent;
                    FoundRoomID(currentNode);
                }
                if (currentNode != null && !selectNodeIsSenceType(tvAll))
                {
                    FoundRoomID(currentNode);

                    RoomInformation AddACRoom = myProjectList[0].RoomsList[iRoomID];
                    if (AddACRoom.DevicesList == null)
                    {
                        AddACRoom.DevicesList = new List<RenvetoDevice>();
                    }

                    RenvetoDevice AddNewAC = new RenvetoSimpleHVAC();
                    if (AddNewAC != null)
                    {
                        AddNewAC.subnetID = 1;
                        AddNewAC.deviceID = 40;
                        AddNewAC.bigType = (int)LoadTypes.HVAC;
                        AddNewAC.smallType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
                        // The subtype-based remark is read first and then overwritten when the
                        // subtype is CUSTOM_MODULE.
                        AddNewAC.remark = CsConst.mstrINIDefault.IniReadValue("public", "0160" + AddNewAC.smallType.ToString(), "");  //默认名称
                        if (AddNewAC.smallType == (int)LoadSubTypes.CUSTOM_MODULE)    //自定义
                        {
                            AddNewAC.remark = CsConst.mstrINIDefault.IniReadValue("public", "01604", "");
                        }

                        RenvetoSimpleHVAC SimpleHVAC = (RenvetoSimpleHVAC)AddNewAC;
                        SimpleHVAC.sumACChnnels = new List<ACChannel>();
                        SimpleHVAC.sumChns = 1;
                        for (byte i = 1; i <= SimpleHVAC.sumChns; i++)
                        {
                            ACChannel AddACChn = new ACChannel();
                            // The channel name follows the same key choice as the device remark,
                            // so a one-channel device shows the same text for both.
                            if (AddNewAC.smallType == (int)LoadSubTypes.CUSTOM_MODULE)//custom
                            {
                                AddACChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "01604", "");
                            }
                            else
                            {
                                AddACChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "0160" + AddNewAC.smallType.ToString(), "");  //默认名称
                            }
                            AddACChn.id = i;
                            AddACChn.curStatus[1] = 248;//状态
                            SimpleHVAC.sumACChnnels.Add(AddACChn);
                        }
                        AddACRoom.DevicesList.Add(AddNewAC);
                    }

                    TreeNode newNode = new TreeNode();
                    // The node label is the INI-derived remark and not the menu Text, so it
                    // matches what was stored on the device.
                    newNode.Text = AddNewAC.remark;

                    newNode.ImageIndex = (int)DevImgIndex.IMG_HVAC;
                    newNode.SelectedImageIndex = (int)DevImgIndex.IMG_HVAC;

                    currentNode.Nodes.Add(newNode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same parsing and guards as dimmerToolStripMenuItem_Click, but the relay goes to subnet
        /// 1, device 10.
        /// </summary>
        private void relayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null)
            {
                return;
            }
            if (tvAll.Nodes == null)
            {
                return;
            }
            if (myProjectList == null)
            {
                return;
            }

            if ((sender as ToolStripMenuItem).Tag == null)
            {
                return;
            }

            Byte bDeviceType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
                AddRelayDeviceType(bDeviceType, (sender as ToolStripMenuItem).Text, Convert.ToByte((Convert.ToInt32((sender as ToolStripMenuItem).Text.Split(' ')[0].ToString()))), 1, 10, 0xffff, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an HVAC device with a subtype, name, address and channel count chosen by the
        /// caller, unlike the fixed one-channel setup of hVACToolStripMenuItem_Click. Every channel
        /// gets 248 in curStatus[1] and the same default INI name. Room lookup and node placement
        /// match the other Add*Device helpers. A count above 255 makes Convert.ToByte throw, and
        /// the device is not added.
        /// </summary>
        private void AddHVACDeviceType(byte bSmallHvac, string sName, int ChannelsCount, byte subID, byte devID)
        {
            try
            {
                if (tvAll.SelectedNode == null)
                {
                    return;
                }
                if (tvAll.Nodes == null)
                {
                    return;
                }
                if (myProjectList == null)
                {
                    return;
                }

                TreeNode currentNode = tvAll.SelectedNode;
                if (currentNode.ImageIndex == (int)DevImgIndex.RGB_ROOM || currentNode.ImageIndex == (int)DevImgIndex.GROUND_ROOM || currentNode.ImageIndex == (int)DevImgIndex.MULTI_ROOM)
                {
                    return;
                }

                if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                {
                    currentNode = currentNode.Parent;
                    FoundRoomID(currentNode);
                }
                if (currentNode != null && !selectNodeIsSenceType(tvAll))
                {
                    FoundRoomID(currentNode);

                    RoomInformation AddACRoom = myProjectList[0].RoomsList[iRoomID];
                    if (AddACRoom.DevicesList == null)
                    {
                        AddACRoom.DevicesList = new List<RenvetoDevice>();
                    }

                    RenvetoDevice AddNewAC = new RenvetoSimpleHVAC();
                    if (AddNewAC != null)
                    {
                        AddNewAC.subnetID = subID;
                        AddNewAC.deviceID = devID;
                        AddNewAC.bigType = (int)LoadTypes.HVAC;
                        AddNewAC.smallType = bSmallHvac;
                        AddNewAC.remark = sName;

                        RenvetoSimpleHVAC SimpleHVAC = (RenvetoSimpleHVAC)AddNewAC;
                        SimpleHVAC.sumACChnnels = new List<ACChannel>();
                        SimpleHVAC.sumChns = Convert.ToByte(ChannelsCount);
                        for (byte i = 1; i <= SimpleHVAC.sumChns; i++)
                        {
                            ACChannel AddACChn = new ACChannel();
                            AddACChn.id = i;

                            AddACChn.curStatus[1] = 248;//状态

                            AddACChn.remark = CsConst.mstrINIDefault.IniReadValue("public", "99597", "");
                            SimpleHVAC.sumACChnnels.Add(AddACChn);
                        }
                        AddACRoom.DevicesList.Add(AddNewAC);
                    }

                    TreeNode newNode = new TreeNode();
                    newNode.Text = sName;

                    newNode.ImageIndex = (int)DevImgIndex.IMG_HVAC;
                    newNode.SelectedImageIndex = (int)DevImgIndex.IMG_HVAC;

                    currentNode.Nodes.Add(newNode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens frmTirdPart modally on myProjectList[0]. If the connection panel is visible, its
        /// leave handler runs first as if focus had left it. A project without sMachineCode gets an
        /// INI message box and stops there. If a form named frmTirdPart is already open, nothing
        /// happens. Otherwise the project is saved and its snapshot lists are rebuilt before the
        /// dialog opens.
        /// </summary>
        private void toolStripButtonXiaobai_Click(object sender, EventArgs e)
        {
            try
            {
                // tbMACMan_Leave is called with null arguments, so it must not use its sender or
                // event args.
                if (pnlConnetion.Visible) tbMACMan_Leave(null, null);

                //每个项目都要先填写这个主机码
                if (myProjectList[0].sMachineCode == null || myProjectList[0].sMachineCode == "")
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99942", ""), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool bIsAlreadyOpen = RENVETOSysPF.IsAlreadyOpenedForm("frmTirdPart");             //Is Already Opened
                if (!bIsAlreadyOpen)
                {
                    SaveWholeDataToXmlFilesAndBackupData();

                    frmTirdPart TirdPart = new frmTirdPart(myProjectList[0]);
                    TirdPart.ShowDialog();
                    // Only OK replaces the whole project with ProjectDownload and redraws
                    // the form. Any other result keeps the current project.
                    if (TirdPart.DialogResult == DialogResult.OK)     //Show data
                    {
                        // Reads the form field ProjectDownload as it stands after the dialog
                        // closes, and makes it the only project.
                        myProjectList = new List<ProjectInformation>();
                        myProjectList.Add(ProjectDownload);
                        DisplayAllProjectInformationToForm();         //Update Data After download   
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Save Whole Data To Xml Files And Backup Data
        /// </summary>
        private void SaveWholeDataToXmlFilesAndBackupData()
        {
            // Writes the structure out through SaveWholeStructToXmlFiles, then rebuilds three
            // form-level lists from myProjectList[0]. myiLifeRoomList gets every room.
            // oTmpXiaoBaiDeviceList gets every device of every room, in room order.
            // oTmpXiaoBaiSceneList gets every scene.
            try
            {
                SaveWholeStructToXmlFiles();

                //场景和房间信息 保存在这里以便自动搜索
                myiLifeRoomList = new List<RoomInformation>();

                // With no project, myiLifeRoomList stays empty and the device and scene lists keep
                // their earlier contents.
                if (myProjectList != null && myProjectList.Count > 0)
                {
                    if (myProjectList[0].RoomsList != null && myProjectList[0].RoomsList.Count > 0)
                    {
                        foreach (var item in myProjectList[0].RoomsList)
                        {
                            myiLifeRoomList.Add(item);
                        }
                    }

                    oTmpXiaoBaiDeviceList = new List<RenvetoDevice>();

                    // This loop reads RoomsList.Count without a null check, and the scene loop
                    // below reads ScenesList the same way. A null list throws, the catch swallows
                    // it, and the device or scene list stays partly built.
                    for (int rmIndex = 0; rmIndex < myProjectList[0].RoomsList.Count; rmIndex++)
                    {
                        // Rooms with a null or empty DevicesList add nothing.
                        if (myProjectList[0].RoomsList[rmIndex].DevicesList == null ||
                            myProjectList[0].RoomsList[rmIndex].DevicesList.Count == 0)
                            continue;

                        foreach (var item in myProjectList[0].RoomsList[rmIndex].DevicesList)
                        {
                            oTmpXiaoBaiDeviceList.Add(item);
                        }
                    }

                    oTmpXiaoBaiSceneList = new List<ControlTemplates>();

                    // Scenes are added in ScenesList order, after all rooms and devices have been
                    // gathered.
                    foreach (var item in myProjectList[0].ScenesList)
                    {
                        oTmpXiaoBaiSceneList.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
