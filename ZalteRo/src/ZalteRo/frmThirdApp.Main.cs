/*
 * Edits one home-automation project, myProjectList[0]: the tree tvAll mirrors its rooms, their
 * devices and the project scenes, and selecting a node shows a room, device, connection or scene
 * panel. FoundRoomID and FoundSceneID turn a node's Tag back into a list index in iRoomID /
 * iSceneID, which the text-changed handlers then write through. The device-menu handlers build a
 * device with a default bus address and channels, and AddDeviceToSelectedRoom appends it to both
 * the room's DevicesList and the tree, so a device node's Index stays equal to its list index.
 * isRead is raised whenever code fills a box, so handlers that check it don't store the text back.
 * The project is saved by the save button and when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ControlTargets = ZalteRo.UVCMD.ControlTargets;

namespace ZalteRo
{
    /// <summary>
    /// Image indexes of frmThirdApp's device image list (imageListDevice) for the tree's node kinds.
    /// </summary>
    public enum DevImgIndex
    {
        /// <summary>
        /// Only these indexes have names here; DeviceImageIndex and the room code also use bare
        /// numbers and CsConst values for the other node kinds.
        /// </summary>
        IMG_SCENES = 1,
        IMG_DIMMER = 2,
        IMG_RELAY = 3,
        IMG_SIMPLECURTAIN = 4,
        IMG_HVAC = 10,
        MULTI_ROOM = 16,
        GROUND_ROOM = 19,
        RGB_ROOM = 21,
        IMG_CCTLIGHT = 22,
        IMG_ROOM_SCEN = 24,
        IMG_SPECIAL_SCENE = 25,
    }

    /// <summary>
    /// The tree's top node kinds a drag may move: a room and a scene (their image indexes).
    /// </summary>
    public enum EnumNodeType
    {
        /// <summary>
        /// DisplayAllProjectInformationToForm gives a plain room image 0, the value of
        /// TopPanelAP71a_Room.
        /// </summary>
        TopPanelAP71a_Room = 0,
        AP71a_Scene = 1,
    }

    /// <summary>
    /// A wall-app device's bigType: lights, curtains, air conditioning.
    /// </summary>
    public enum LoadTypes
    {
        /// <summary>
        /// DeviceImageIndex switches on the same bigType numbers 1, 2 and 7.
        /// </summary>
        ModuleLights = 1,
        ModuleCurtain = 2,
        HVAC = 7,
    }

    /// <summary>
    /// A wall-app device's smallType: the multi-channel curtain module (curtain menu tag 2), the
    /// colour-temperature light load and the custom module (curtain menu tag 100).
    /// </summary>
    public enum LoadSubTypes
    {
        /// <summary>
        /// ModuleCurtainDouble and GeneraLightLoad share the value 2, so which meaning applies
        /// depends on bigType; DeviceImageIndex reads smallType 2 as a CCT light only under bigType
        /// 1.
        /// </summary>
        ModuleCurtainDouble = 2,
        GeneraLightLoad = 2,
        CUSTOM_MODULE = 100,
    }

    /// <summary>
    /// A command's control type number and the text the command grids show for it.
    /// </summary>
    public static class ButtonControlType
    {
        /// <summary>
        /// The text comes from the database through RENVETOSysPF, so this class holds no table of
        /// its own.
        /// </summary>
        public static string ConvertorKeyModeToPublicModeGroup(int intType)
        {
            return RENVETOSysPF.InquireKeyFunTypeStringFromDB(intType);
        }

        /// <summary>
        /// The reverse lookup, text to number; Convert.ToByte throws if the id found lies outside
        /// 0–255.
        /// </summary>
        public static byte ConvertorKeyControlTypeToPublicModeGroup(string strType)
        {
            return Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(strType));
        }
    }

    /// <summary>
    /// Control type numbers of the commands a wall-app scene sends.
    /// </summary>
    public static class ControllerButtonConvertors
    {
        public enum RenvetoPublicKeyMode
        {
            /// <summary>
            /// The only control type this class names.
            /// </summary>
            SwitchOnOff = 0x59,
        }
    }

    /// <summary>
    /// frmThirdApp's state, its cell editors made at run time, the tree's room/scene lookups and the
    /// handlers its layout wires.
    /// </summary>
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// The rooms, devices and scenes of the last saved project, kept for the automatic search;
        /// ProjectDownload is the project the download dialog hands back.
        /// </summary>
        public static List<RoomInformation> myiLifeRoomList;
        /// <summary>
        /// These fields are static, so they outlive the form instance and are shared by every
        /// frmThirdApp.
        /// </summary>
        public static List<RenvetoDevice> oTmpXiaoBaiDeviceList;
        public static List<ControlTemplates> oTmpXiaoBaiSceneList;
        public static ProjectInformation ProjectDownload;

        /// <summary>
        /// The device of the selected device node (null for a room or scene node).
        /// </summary>
        RenvetoDevice CurrentDevice;
        /// <summary>
        /// List indexes of the selected room / scene, set by FoundRoomID / FoundSceneID.
        /// </summary>
        int iRoomID = -1;
        int iSceneID = -1;
        /// <summary>
        /// The image index of the node being dragged.
        /// </summary>
        int NodeType;
        TreeNode oMoveFromNode;
        TreeNode oMoveToNode;
        ControlTargets TempCMD;
        List<ControlTargets> TempCMDGroup;
        /// <summary>
        /// isRead: the form is filling its boxes; isLoad: the grid is being written by code.
        /// </summary>
        bool isRead;
        bool isLoad;
        /// <summary>
        /// The device type the command parameters are shown for (no device: 0).
        /// </summary>
        int mywdDevicerType = 0;

        #region cell editors made at run time
        /// <summary>
        /// Each editor is a single instance, so it can sit over only one grid cell at a time.
        /// </summary>
        ComboBox cbbox1 = new ComboBox();
        ComboBox cbbox2 = new ComboBox();
        ComboBox cbbox3 = new ComboBox();
        ComboBox cbbox4 = new ComboBox();
        TextBox txtbox1 = new TextBox();
        TextBox txtbox2 = new TextBox();
        TextBox txtbox3 = new TextBox();
        TextBox txtbox4 = new TextBox();
        TextBox txtSub = new TextBox();
        TextBox txtDev = new TextBox();
        ComboBox cbControlType = new ComboBox();
        ComboBox cbPanleControl = new ComboBox();
        ComboBox cbAudioControl = new ComboBox();
        ComboBox cbIconType = new ComboBox();
        ComboBoxEx cbLightIconBox = new ComboBoxEx();
        ComboBox cbSecurity = new ComboBox();
        ComboBox cbUVActionType = new ComboBox();
        ComboBox cbConventional = new ComboBox();
        ComboBox cbMusicType = new ComboBox();
        ComboBox oCurtain = new ComboBox();
        ComboBox oRelay = new ComboBox();
        SingleChn oChn = new SingleChn();
        TimeText txtCurtainTime = new TimeText();
        TimeText txtSeries = new TimeText();
        UnivasalControl uc1 = new UnivasalControl();
        UnivasalControl uc2 = new UnivasalControl();
        NewIRKeyID ir = new NewIRKeyID();
        #endregion

        /// <summary>
        /// Win32 input method functions: ImmGetContext gets a window's input context and
        /// ImmSetConversionStatus sets its conversion and sentence modes.
        /// </summary>
        [DllImport("imm32.dll")]
        static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("imm32.dll")]
        static extern bool ImmSetConversionStatus(IntPtr hIMC, int conversion, int sentence);

        /// <summary>
        /// Makes the cell editors (hidden until a cell is clicked), fills their lists and wires them.
        /// </summary>
        void InitializeEditingControls()
        {
            // DropDownList lets the user only pick a listed item, never type free text; every
            // editor starts hidden.
            foreach (ComboBox cb in new ComboBox[] { cbbox1, cbbox2, cbbox3, cbbox4, cbControlType, cbPanleControl, cbAudioControl,
                cbIconType, cbLightIconBox, cbSecurity, cbUVActionType, cbConventional, cbMusicType, oCurtain, oRelay })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Visible = false;
            }
            // The text boxes and user-control editors are hidden the same way.
            foreach (Control c in new Control[] { txtbox1, txtbox2, txtbox3, txtbox4, txtSub, txtDev, oChn, txtCurtainTime, txtSeries, uc1, uc2, ir })
                c.Visible = false;

            // Reads keys 00000 to 00021 of the TargetType section; D5 pads the index to five
            // digits, so 7 becomes "00007". The Contains check keeps one item per distinct text,
            // so keys with the same text, or several missing keys, add only one item.
            for (int i = 0; i <= 21; i++)
            {
                string sType = CsConst.mstrINIDefault.IniReadValue("TargetType", i.ToString("D5"), "");
                if (!cbControlType.Items.Contains(sType)) cbControlType.Items.Add(sType);
            }
            // Four icon-type texts in a fixed order, so an item's index is its position in this
            // list.
            cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01634"));
            cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01635"));
            cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01636"));
            cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01637"));
            // Owner drawing lets the box paint its own items; the items are the image keys of
            // imgLightIcon in order, so item index i matches image index i.
            cbLightIconBox.DrawMode = DrawMode.OwnerDrawVariable;
            cbLightIconBox.ImageList = imgLightIcon;
            for (int i = 0; i < imgLightIcon.Images.Count; i++) cbLightIconBox.Items.Add(imgLightIcon.Images.Keys[i]);
            // The scene icon box is filled the same way; its SelectedIndex is what
            // cbSceneIconBox_SelectedIndexChanged stores as SceneImageIndex.
            cbSceneIconBox.ImageList = imgSceneIcon;
            for (int i = 0; i < imgSceneIcon.Images.Count; i++) cbSceneIconBox.Items.Add(imgSceneIcon.Images.Keys[i]);
            // The texts of keys 00034 and 00035 are read once and shared by three boxes, so in
            // each of them index 0 is strOff and index 1 is strOn.
            string strOff = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
            string strOn = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
            oRelay.Items.Add(strOff);
            oRelay.Items.Add(strOn);
            cbConventional.Items.Add(strOff);
            cbConventional.Items.Add(strOn);
            cbUVActionType.Items.Add(strOff);
            cbUVActionType.Items.Add(strOn);
            // Three curtain texts, indexes 0 to 2.
            oCurtain.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01639"));
            oCurtain.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01640"));
            oCurtain.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01641"));
            // Sixteen security dry-contact types at indexes 0–15; the number itself is the
            // default, so a missing key still gives a visible item.
            for (int i = 0; i < 16; i++)
                cbSecurity.Items.Add(CsConst.mstrINIDefault.IniReadValue("SecurityDryType", i.ToString("D5"), i.ToString()));
            // Music types are keyed 1–4 but sit at indexes 0–3, so type 3 is item index 2.
            for (int i = 1; i <= 4; i++)
                cbMusicType.Items.Add(CsConst.mstrINIDefault.IniReadValue("MusicType", i.ToString("D5"), i.ToString()));

            // Every editor reports its changes through its own handler.
            cbbox1.SelectedIndexChanged += cbbox1_SelectedIndexChanged;
            cbbox2.SelectedIndexChanged += cbbox2_SelectedIndexChanged;
            cbbox3.SelectedIndexChanged += cbbox3_SelectedIndexChanged;
            cbbox4.SelectedIndexChanged += cbbox4_SelectedIndexChanged;
            txtbox1.TextChanged += txtbox1_TextChanged;
            txtbox2.TextChanged += txtbox2_TextChanged;
            txtbox3.TextChanged += txtbox3_TextChanged;
            txtbox4.TextChanged += txtbox4_TextChanged;
            txtSub.TextChanged += txtSub_TextChanged;
            txtDev.TextChanged += txtDev_TextChanged;
            // txtbox1–3 and the two address boxes share txt_KeyPress, while txtbox4 gets
            // txtRemark_KeyPress instead.
            foreach (TextBox tb in new TextBox[] { txtbox1, txtbox2, txtbox3, txtSub, txtDev })
                tb.KeyPress += txt_KeyPress;
            txtbox4.KeyPress += txtRemark_KeyPress;
            cbControlType.SelectedIndexChanged += cbControlType_SelectedIndexChanged;
            cbPanleControl.SelectedIndexChanged += cbPanleControl_SelectedIndexChanged;
            cbAudioControl.SelectedIndexChanged += cbAudioControl_SelectedIndexChanged;
            txtSeries.UserControlTextChanged += txtSeries_TextChanged;
            uc1.UserControlValueChanged += uc1_UserControlValueChanged;
            uc2.UserControlValueChanged += uc2_UserControlValueChanged;
            ir.UserControlValueChanged += ir_UserControlValueChanged;
            oChn.UserControlTextChanged += oChn_TextChanged;
            oCurtain.SelectedIndexChanged += oCurtain_TextChanged;
            oRelay.SelectedIndexChanged += oRelay_TextChanged;
            cbSecurity.SelectedIndexChanged += cbSecurity_SelectedIndexChanged;
            // Leaving these editors runs Control_Leave, which dgvCMD_RowEnter and
            // dgvCMD_EditModeChanged also call.
            foreach (Control c in new Control[] { oChn, oCurtain, oRelay, cbSecurity })
                c.Leave += Control_Leave;
            // The grid events are wired here with the editors rather than in the layout.
            dgvCMD.CellBeginEdit += dgvCMD_CellBeginEdit;
            dgvListA.DragDrop += dgvListA_DragDrop;
            dgvListA.DragEnter += dgvListA_DragEnter;
        }

        /// <summary>
        /// iRoomID becomes the list index of the room whose id is the room node's Tag (-1: none).
        /// </summary>
        void FoundRoomID(TreeNode oNode)
        {
            // Reset first, so every early return leaves -1 and callers can test iRoomID < 0.
            iRoomID = -1;
            if (oNode == null || oNode.Tag == null || myProjectList == null || myProjectList.Count == 0) return;
            if (myProjectList[0].RoomsList == null) return;
            // Room nodes hold the room id as an int Tag; ToString and Convert.ToInt32 turn it
            // back, and a non-numeric Tag makes Convert.ToInt32 throw.
            int iId = Convert.ToInt32(oNode.Tag.ToString());
            // FindIndex returns -1 when no room has the id; for example, Tag 5 with rooms of ids 3
            // and 5 gives index 1.
            iRoomID = myProjectList[0].RoomsList.FindIndex(r => r.iRoomId == iId);
        }

        /// <summary>
        /// iSceneID becomes the list index of the scene whose id is the scene node's Tag (-1: none).
        /// </summary>
        void FoundSceneID(TreeNode oNode)
        {
            // Reset first, as in FoundRoomID, so a failed lookup always leaves -1.
            iSceneID = -1;
            if (oNode == null || oNode.Tag == null || myProjectList == null || myProjectList.Count == 0) return;
            if (myProjectList[0].ScenesList == null) return;
            // Scene nodes hold the id as a string (scene.ID.ToString()), and the same
            // ToString/ToInt32 round trip reads it back.
            int iId = Convert.ToInt32(oNode.Tag.ToString());
            iSceneID = myProjectList[0].ScenesList.FindIndex(s => s.ID == iId);
        }

        /// <summary>
        /// True when the selected node is a project scene (a top node with the scenes image).
        /// </summary>
        bool selectNodeIsSenceType(TreeView tv)
        {
            // Only level 0 counts, so a child node that happens to carry image 1 still returns
            // false.
            if (tv.SelectedNode == null) return false;
            return tv.SelectedNode.Level == 0 && tv.SelectedNode.ImageIndex == (int)DevImgIndex.IMG_SCENES;
        }

        /// <summary>
        /// The tree image of a device node.
        /// </summary>
        static int DeviceImageIndex(RenvetoDevice d)
        {
            // The specific classes are tested before bigType, so a class match wins whatever the
            // device's bigType is.
            if (d is RoomScene) return (int)DevImgIndex.IMG_ROOM_SCEN;
            if (d is SpecialScene) return (int)DevImgIndex.IMG_SPECIAL_SCENE;
            if (d is RenvetoSimpleIR) return 5;
            if (d is RenvetoSimpleFan) return 6;
            if (d is RenvetoSimpleMusicModel) return 14;
            if (d is RenvetoSimpleFreshAir) return 32;
            if (d is RenvetoSimpleThermostaticMixer) return 33;
            // The three door lock classes share image 31.
            if (d is RelayDoorLock || d is YaleDoorLock || d is HutlonDoorLock) return 31;
            if (d is RenvetoSimpleUniversalDevice) return CsConst.UV;
            if (d is RenvetoSimpleButtons) return 27;
            // Light modules (bigType 1) pick by smallType: 1 relay, 3 RGB, 2 or 7 CCT, any other
            // value dimmer; for example bigType 1 with smallType 5 gives IMG_DIMMER.
            switch (d.bigType)
            {
                case 1:
                    if (d.smallType == 1) return (int)DevImgIndex.IMG_RELAY;
                    if (d.smallType == 3) return CsConst.RGB;
                    if (d.smallType == (int)LoadSubTypes.GeneraLightLoad || d.smallType == 7) return (int)DevImgIndex.IMG_CCTLIGHT;
                    return (int)DevImgIndex.IMG_DIMMER;
                case 2: return (int)DevImgIndex.IMG_SIMPLECURTAIN;
                case 7: return (int)DevImgIndex.IMG_HVAC;
                case 8: return CsConst.FloorHeating;
                // bigType 9 shares image 14 with RenvetoSimpleMusicModel.
                case 9: return 14;
                case 10: return CsConst.SecurityArea;
                case 254: return 13;
            }
            // Any bigType not listed falls back to image 11.
            return 11;
        }

        /// <summary>
        /// Redraws the tree from the project: the rooms with their devices (a security module with
        /// its areas and their dry contacts), then the project scenes.
        /// </summary>
        void DisplayAllProjectInformationToForm()
        {
            // Clears the tree and both grids and drops CurrentDevice, so nothing still refers to a
            // node of the old tree.
            tvAll.Nodes.Clear();
            dgvCMD.Rows.Clear();
            dgvListA.Rows.Clear();
            CurrentDevice = null;
            if (myProjectList == null || myProjectList.Count == 0) return;
            ProjectInformation pi = myProjectList[0];
            // isRead is raised around the write, so handlers that check it skip storing the text
            // back.
            isRead = true;
            tbMACMan.Text = pi.sMachineCode ?? "";
            isRead = false;
            if (pi.RoomsList != null)
            {
                foreach (RoomInformation room in pi.RoomsList)
                {
                    TreeNode roomNode = new TreeNode(room.sRoomName);
                    // The int id here is what FoundRoomID reads back.
                    roomNode.Tag = room.iRoomId;
                    // Image choice: a one-IP room gets 13, a security room CsConst.SecurityGroup,
                    // a Longxi room CsConst.LongXi, and any other room 0. AddDeviceToSelectedRoom
                    // refuses a selected node with image 13.
                    int iImage = (int)EnumNodeType.TopPanelAP71a_Room;
                    if (room.isOneIP) iImage = 13;
                    else if (room.isSecurity) iImage = CsConst.SecurityGroup;
                    else if (room.isLongxi) iImage = CsConst.LongXi;
                    roomNode.ImageIndex = iImage; roomNode.SelectedImageIndex = iImage;
                    if (room.DevicesList != null)
                    {
                        foreach (RenvetoDevice d in room.DevicesList)
                        {
                            TreeNode devNode = new TreeNode(d.remark);
                            devNode.ImageIndex = DeviceImageIndex(d); devNode.SelectedImageIndex = devNode.ImageIndex;
                            // A security module adds two more levels, areas and their dry
                            // contacts; tvAll_AfterSelect climbs from these back to level 1 to
                            // find the device.
                            if (d is RenvetoSimpleSecurityModel && (d as RenvetoSimpleSecurityModel).sumSecurityModels != null)
                            {
                                foreach (BasicRenvetoSimpleSecurityModel area in (d as RenvetoSimpleSecurityModel).sumSecurityModels)
                                {
                                    TreeNode areaNode = new TreeNode(area.remark);
                                    areaNode.ImageIndex = CsConst.SecurityArea; areaNode.SelectedImageIndex = CsConst.SecurityArea;
                                    if (area.DryContact != null)
                                        foreach (BasicRenvetoSimpleSecurityModelDrycontact dry in area.DryContact)
                                        {
                                            // A dry contact without myDryContact gets an empty
                                            // name.
                                            TreeNode dryNode = new TreeNode(dry.myDryContact == null ? "" : dry.myDryContact.Name);
                                            dryNode.ImageIndex = CsConst.SecurityDry; dryNode.SelectedImageIndex = CsConst.SecurityDry;
                                            areaNode.Nodes.Add(dryNode);
                                        }
                                    devNode.Nodes.Add(areaNode);
                                }
                            }
                            // Device nodes are added in list order, so a node's Index equals its
                            // DevicesList index; tvAll_AfterSelect relies on this through
                            // room.DevicesList[devNode.Index].
                            roomNode.Nodes.Add(devNode);
                        }
                    }
                    tvAll.Nodes.Add(roomNode);
                }
            }
            // Scenes are level 0 like rooms and are told apart by the IMG_SCENES image, not by
            // position.
            if (pi.ScenesList != null)
            {
                foreach (ControlTemplates scene in pi.ScenesList)
                {
                    TreeNode sceneNode = new TreeNode(scene.Name);
                    // The scene id is stored as a string, unlike a room's int Tag.
                    sceneNode.Tag = scene.ID.ToString();
                    sceneNode.ImageIndex = (int)DevImgIndex.IMG_SCENES; sceneNode.SelectedImageIndex = (int)DevImgIndex.IMG_SCENES;
                    tvAll.Nodes.Add(sceneNode);
                }
            }
            // Every room, device and area starts expanded.
            tvAll.ExpandAll();
        }

        /// <summary>
        /// Shows the commands of a scene in the scene grid.
        /// </summary>
        void DisplaySceneCommands(string sName, List<ControlTargets> cmds)
        {
            // The scene panel is raised over the room and device panels.
            pnlScenenformation.Visible = true;
            pnlScenenformation.BringToFront();
            // isRead keeps the name box's handler from writing the name back.
            isRead = true;
            tbTemplates.Text = sName;
            isRead = false;
            dgvListA.Rows.Clear();
            // A null list leaves the grid empty; otherwise each command becomes one row through
            // DisplayCMDToDataGrid.
            if (cmds == null) return;
            foreach (ControlTargets oCmd in cmds)
                DisplayCMDToDataGrid(oCmd);
        }

        private void iLifeTest_Load(object sender, EventArgs e)
        {
            // Fills every empty count box in the device menu, at any depth, with 1–16; boxes that
            // already hold items keep them. CountOf turns the picked index back into a count, so
            // index 0 gives 1.
            foreach (ToolStripItem item in AllMenuItems(menuStripDevice.Items))
            {
                ToolStripComboBox tscb = item as ToolStripComboBox;
                if (tscb == null || tscb.Items.Count > 0) continue;
                tscb.DropDownStyle = ComboBoxStyle.DropDownList;
                for (int i = 1; i <= 16; i++) tscb.Items.Add(i.ToString());
            }
            // The tree is drawn after the count boxes are filled.
            DisplayAllProjectInformationToForm();
        }

        /// <summary>
        /// Depth-first: each item is yielded before its drop-down children, recursing through
        /// nested ToolStripDropDownItem menus.
        /// </summary>
        static IEnumerable<ToolStripItem> AllMenuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem)
                    foreach (ToolStripItem child in AllMenuItems((item as ToolStripDropDownItem).DropDownItems))
                        yield return child;
            }
        }

        /// <summary>
        /// Lists the devices found on the bus (CsConst.myOnlines) in the bus tree; checked ones are
        /// added to the selected room by its Add menu.
        /// </summary>
        private void iLifeTest_Shown(object sender, EventArgs e)
        {
            // Node text is subnet-device then the name, so subnet 1, device 12 gives "1-12 "
            // followed by DevName; the Tag intDIndex is what AddCheckedBusDevicesToRoom looks up.
            tvDevices.Nodes.Clear();
            if (CsConst.myOnlines == null) return;
            foreach (DevOnLine dev in CsConst.myOnlines)
            {
                TreeNode node = new TreeNode(dev.bytSub.ToString() + "-" + dev.bytDev.ToString() + " " + dev.DevName);
                node.Tag = dev.intDIndex;
                tvDevices.Nodes.Add(node);
            }
        }

        /// <summary>
        /// The project is saved when the window closes.
        /// </summary>
        private void iLifeTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only saves when a project exists.
            if (myProjectList != null && myProjectList.Count > 0)
                SaveWholeDataToXmlFilesAndBackupData();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            if (myProjectList == null || myProjectList.Count == 0) return;
            SaveWholeDataToXmlFilesAndBackupData();
        }

        /// <summary>
        /// A room node shows the room's name and its first device's channels, a device node its
        /// channels (the network module its connection), a scene node (project or room scene) its
        /// commands.
        /// </summary>
        private void tvAll_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any exception in the display is swallowed; the catch resets isRead so that later
            // edits are stored again.
            try
            {
                // The cell editors are hidden before the panel changes.
                setAllControlVisible(false);
                TreeNode node = e.Node;
                CurrentDevice = null;
                if (node == null || myProjectList == null || myProjectList.Count == 0) return;
                // A project scene is a level 0 node with the scenes image; its commands come from
                // ScenesList.
                if (node.Level == 0 && node.ImageIndex == (int)DevImgIndex.IMG_SCENES)
                {
                    FoundSceneID(node);
                    if (iSceneID < 0) return;
                    DisplaySceneCommands(myProjectList[0].ScenesList[iSceneID].Name, myProjectList[0].ScenesList[iSceneID].GpCMD);
                    return;
                }
                // Climbing to the root gives the room node from a node at any depth.
                TreeNode roomNode = node;
                while (roomNode.Parent != null) roomNode = roomNode.Parent;
                FoundRoomID(roomNode);
                if (iRoomID < 0) return;
                RoomInformation room = myProjectList[0].RoomsList[iRoomID];
                pnlRoomInfoAndDeviceInfo.Visible = true;
                pnlRoomInfoAndDeviceInfo.BringToFront();
                isRead = true;
                txtRoomName.Text = room.sRoomName;
                txtFloor.Text = room.sFloor;
                isRead = false;
                dgvCMD.Rows.Clear();
                // The second argument is the node level: 0 for the room itself, while device nodes
                // pass their own level (1 for a device, 2 or 3 inside a security module).
                if (node.Level == 0)
                {
                    DisplayOneDevicesSimpleFunctionListToDataGridview(dgvCMD, 0);
                    return;
                }
                // Climbing to level 1 gives the device node; a dry contact at level 3 goes through
                // its area at level 2 to the device at level 1. Its Index is the DevicesList
                // index.
                TreeNode devNode = node;
                while (devNode.Level > 1) devNode = devNode.Parent;
                CurrentDevice = room.DevicesList[devNode.Index];
                // Room scenes and special scenes show their CMD list in the scene panel.
                if (CurrentDevice is RoomScene)
                    DisplaySceneCommands(CurrentDevice.remark, (CurrentDevice as RoomScene).CMD);
                else if (CurrentDevice is SpecialScene)
                    DisplaySceneCommands(CurrentDevice.remark, (CurrentDevice as SpecialScene).CMD);
                else if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel ip = (RenvetoSimpleIPModel)CurrentDevice;
                    pnlConnetion.Visible = true;
                    pnlConnetion.BringToFront();
                    isRead = true;
                    txtGroupName.Text = ip.GroupName;
                    txtProjectName.Text = ip.ProjectName;
                    txtUserName.Text = ip.UserName;
                    txtPassword.Text = ip.Password;
                    tbLocalPsw.Text = ip.LocalPassword;
                    ipAddressPreferredServer.UserControlText = ip.IP1;
                    txtPort.Text = ip.IP1_Port;
                    txtNetSubID.Text = ip.subnetID.ToString();
                    txtNetDeviceID.Text = ip.deviceID.ToString();
                    // tbMACMan shows the module's MAC here, but the project's machine code when
                    // the tree is redrawn.
                    tbMACMan.Text = ip.MAC ?? "";
                    isRead = false;
                }
                else
                    DisplayOneDevicesSimpleFunctionListToDataGridview(dgvCMD, node.Level);
            }
            catch
            {
                isRead = false;
            }
        }

        private void txtRoomName_TextChanged(object sender, EventArgs e)
        {
            // isRead skips code-driven changes, and iRoomID is the room of the last selection.
            // Only a room node's text is renamed; device nodes keep their text.
            if (isRead || tvAll.SelectedNode == null || iRoomID < 0) return;
            myProjectList[0].RoomsList[iRoomID].sRoomName = txtRoomName.Text;
            if (tvAll.SelectedNode.Level == 0) tvAll.SelectedNode.Text = txtRoomName.Text;
        }

        private void txtFloor_TextChanged(object sender, EventArgs e)
        {
            // Same guards as the room name.
            if (isRead || tvAll.SelectedNode == null || iRoomID < 0) return;
            myProjectList[0].RoomsList[iRoomID].sFloor = txtFloor.Text;
        }

        /// <summary>
        /// Picks the room's picture file.
        /// </summary>
        private void picRoomPicture_Click(object sender, EventArgs e)
        {
            // Only the chosen file's path is stored in the room and shown in the picture box.
            if (tvAll.SelectedNode == null || iRoomID < 0) return;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Image|*.png;*.jpg;*.bmp";
                if (ofd.ShowDialog() != DialogResult.OK) return;
                myProjectList[0].RoomsList[iRoomID].sRoomPicture = ofd.FileName;
                picRoomPicture.ImageLocation = ofd.FileName;
            }
        }

        private void tbLocalPsw_TextChanged(object sender, EventArgs e)
        {
            // Stored only when the current device is the network module (bigType 254).
            if (isRead || CurrentDevice == null || CurrentDevice.bigType != 254) return;
            (CurrentDevice as RenvetoSimpleIPModel).LocalPassword = tbLocalPsw.Text;
        }

        private void tbMACMan_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // Shows the mask's rejection hint just below the box for 2000 ms.
            toolTip1.Show(e.RejectionHint.ToString(), tbMACMan, 0, tbMACMan.Height, 2000);
        }

        private void cbSceneIconBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The picked index is stored as the scene's image; it is -1 when the selection is
            // cleared.
            if (CurrentDevice is RoomScene) (CurrentDevice as RoomScene).SceneImageIndex = cbSceneIconBox.SelectedIndex;
        }

        #region the bus tree's and the scene grid's menus
        /// <summary>
        /// The bus tree's Add: its checked devices go into the selected room.
        /// </summary>
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            // Needs a selected tree node and a bus device list.
            if (tvAll.SelectedNode == null || CsConst.myOnlines == null) return;
            AddCheckedBusDevicesToRoom();
        }

        private void tsmDel1_Click(object sender, EventArgs e)
        {
            setAllControlVisible(false);
            // Removes the selected rows, or the current row when none is selected; the grid's new
            // row is skipped because a DataGridView can't remove it.
            List<DataGridViewRow> rows = dgvListA.SelectedRows.Cast<DataGridViewRow>().ToList();
            if (rows.Count == 0 && dgvListA.CurrentRow != null) rows.Add(dgvListA.CurrentRow);
            foreach (DataGridViewRow row in rows)
                if (!row.IsNewRow) dgvListA.Rows.Remove(row);
        }

        private void tsmDelAll1_Click(object sender, EventArgs e)
        {
            setAllControlVisible(false);
            // Clears the scene grid in one step after hiding the editors.
            dgvListA.Rows.Clear();
        }
        #endregion

        /// <summary>
        /// The bus tree's checked devices go into the selected room by their family (dimmer, relay,
        /// curtain, HVAC), with their bus address, one channel each (the online list carries no
        /// channel count).
        /// </summary>
        void AddCheckedBusDevicesToRoom()
        {
            // Only checked top-level bus nodes are read. The Tag index is looked up in
            // CsConst.myOnlines, and a device no longer in the list is skipped. The lists are
            // checked in the order dimmer, relay, curtain, and any other type is added as HVAC.
            foreach (TreeNode node in tvDevices.Nodes)
            {
                if (!node.Checked || node.Tag == null) continue;
                int iIndex = Convert.ToInt32(node.Tag);
                DevOnLine dev = CsConst.myOnlines.Find(p => p.intDIndex == iIndex);
                if (dev == null) continue;
                string sName = dev.DevName;
                if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(dev.DeviceType))
                    AddDimmerDevice(0, sName, 1, dev.bytSub, dev.bytDev, iIndex);
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(dev.DeviceType))
                    AddRelayDeviceType(1, sName, 1, dev.bytSub, dev.bytDev, iIndex);
                else if (CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(dev.DeviceType))
                    AddCurtainDevice(sName, 0, 1, dev.bytSub, dev.bytDev);
                else
                    AddHVACDeviceType(0, sName, 1, dev.bytSub, dev.bytDev);
            }
        }

        private void tvDevices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting child.Checked raises AfterCheck for each child, so the state cascades down
            // the whole subtree.
            foreach (TreeNode child in e.Node.Nodes) child.Checked = e.Node.Checked;
        }

        #region adding devices from the device menu
        /// <summary>
        /// The shared pattern of the add handlers: the device goes into the selected room (a device
        /// node stands for its room; nothing goes under a module room or a scene) with a tree node.
        /// </summary>
        void AddDeviceToSelectedRoom(RenvetoDevice device)
        {
            // Needs a selection and a project.
            if (tvAll.SelectedNode == null || myProjectList == null || myProjectList.Count == 0) return;
            TreeNode oNode = tvAll.SelectedNode;
            // A selected node with image 13, 17 or 18 ends the add without change.
            if (oNode.ImageIndex == 13 || oNode.ImageIndex == 17 || oNode.ImageIndex == 18) return;
            while (oNode.Level > 0) oNode = oNode.Parent;
            // Project scenes take no devices.
            if (oNode.ImageIndex == (int)DevImgIndex.IMG_SCENES) return;
            FoundRoomID(oNode);
            if (iRoomID < 0) return;
            RoomInformation room = myProjectList[0].RoomsList[iRoomID];
            // A room without devices gets its list here.
            if (room.DevicesList == null) room.DevicesList = new List<RenvetoDevice>();
            room.DevicesList.Add(device);
            TreeNode node = new TreeNode(device.remark);
            node.ImageIndex = DeviceImageIndex(device); node.SelectedImageIndex = node.ImageIndex;
            // The node is appended last, like the device in DevicesList, which keeps node Index
            // and list index equal.
            oNode.Nodes.Add(node);
        }

        /// <summary>
        /// The channel count a count box picks (its index plus one; nothing picked: none).
        /// </summary>
        static byte CountOf(ToolStripComboBox tscb)
        {
            // SelectedIndex -1 gives 0, so a box with nothing picked yields zero channels; index 3
            // gives 4.
            return (byte)(tscb.SelectedIndex + 1);
        }

        /// <summary>
        /// Builds channels numbered 1 to sumChns, each with the device's address and the given
        /// remark; zero gives an empty list.
        /// </summary>
        static List<BasicRenvetoSimpleFloorHeating> AddressedChannels(byte sumChns, string sRemark, byte subID, byte devID)
        {
            List<BasicRenvetoSimpleFloorHeating> list = new List<BasicRenvetoSimpleFloorHeating>();
            for (byte i = 1; i <= sumChns; i++)
            {
                BasicRenvetoSimpleFloorHeating chn = new BasicRenvetoSimpleFloorHeating { id = i, remark = sRemark, subnetID = subID, deviceID = devID };
                chn.curStatus[1] = 248;
                list.Add(chn);
            }
            return list;
        }

        private void tsbCCT_Click(object sender, EventArgs e)
        {
            // Picking the same index again raises no SelectedIndexChanged, so a click on a box
            // that already shows a pick runs the add directly.
            if (tsbCCT.SelectedIndex < 0) return;
            tsbCCT_SelectedIndexChanged(sender, e);
        }

        private void tsbCCT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsbCCT.SelectedIndex < 0 || tvAll.SelectedNode == null) return;
            // The CCT device is added with a fixed name and the picked channel count.
            AddCCTDevice(0, "CCT", CountOf(tsbCCT), 1, 30, 0xffff, null);
        }

        private void tsmiFan_Click(object sender, EventArgs e)
        {
            // One fan channel with three gears at subnet 1, device 50.
            RenvetoSimpleFan fan = new RenvetoSimpleFan { subnetID = 1, deviceID = 50, bigType = 11, smallType = 0, remark = tsmiFan.Text, sumChns = 1 };
            BasicRenvetoSimpleFan oneFan = new BasicRenvetoSimpleFan { id = 1, remark = tsmiFan.Text, GearsCount = 3 };
            oneFan.curStatus[1] = 248;
            fan.sumFans = new List<BasicRenvetoSimpleFan> { oneFan };
            AddDeviceToSelectedRoom(fan);
        }

        private void airConditionersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex to 0 raises the box's SelectedIndexChanged. A box that already
            // shows a pick is left alone, so opening the menu again adds nothing.
            if (tscmbHVACCount.Items.Count > 0 && tscmbHVACCount.SelectedIndex < 0) tscmbHVACCount.SelectedIndex = 0;
        }

        private void tscmbACTechnologyCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscmbACTechnologyCount.SelectedIndex < 0) return;
            // The box's Tag holds the smallType, and a missing Tag gives 0.
            AddHVACDeviceType(Convert.ToByte(tscmbACTechnologyCount.Tag ?? "0"), aCTechnologyToolStripMenuItem.Text, CountOf(tscmbACTechnologyCount), 1, 40);
        }

        private void floorHeatingThirdPartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preselecting the first count runs FloorHeatingThirdPartytscb_SelectedIndexChanged,
            // which adds a one-channel floor heating.
            if (FloorHeatingThirdPartytscb.Items.Count > 0 && FloorHeatingThirdPartytscb.SelectedIndex < 0) FloorHeatingThirdPartytscb.SelectedIndex = 0;
        }

        private void FloorHeatingThirdPartytscb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FloorHeatingThirdPartytscb.SelectedIndex < 0) return;
            byte sumChns = CountOf(FloorHeatingThirdPartytscb);
            // A missing Tag gives smallType 3; every channel carries the device's address 1/60.
            RenvetoSimpleFloorHeating fh = new RenvetoSimpleFloorHeating { subnetID = 1, deviceID = 60, bigType = 8, smallType = Convert.ToByte(FloorHeatingThirdPartytscb.Tag ?? "3"), remark = floorHeatingThirdPartyToolStripMenuItem.Text, sumChns = sumChns };
            fh.sumFloorHeatings = AddressedChannels(sumChns, floorHeatingThirdPartyToolStripMenuItem.Text, 1, 60);
            AddDeviceToSelectedRoom(fh);
        }

        private void FreshAirtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preselects the first count, which runs tscbFreshAir_SelectedIndexChanged and adds a
            // one-channel fresh air device.
            if (tscbFreshAir.Items.Count > 0 && tscbFreshAir.SelectedIndex < 0) tscbFreshAir.SelectedIndex = 0;
        }

        private void tscbFreshAir_Click(object sender, EventArgs e)
        {
            // Same preselect when the box itself is clicked.
            if (tscbFreshAir.Items.Count > 0 && tscbFreshAir.SelectedIndex < 0) tscbFreshAir.SelectedIndex = 0;
        }

        private void tscbFreshAir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscbFreshAir.SelectedIndex < 0) return;
            // smallType 0 marks this fresh air, and the third-party handler passes 1.
            AddFreshAir(0, FreshAirtoolStripMenuItem.Text, CountOf(tscbFreshAir));
        }

        private void FreshAirThirdPartytoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tscbFreshAirThirdParty.Items.Count > 0 && tscbFreshAirThirdParty.SelectedIndex < 0) tscbFreshAirThirdParty.SelectedIndex = 0;
        }

        private void tscbFreshAirThirdParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscbFreshAirThirdParty.SelectedIndex < 0) return;
            AddFreshAir(1, FreshAirThirdPartytoolStripMenuItem.Text, CountOf(tscbFreshAirThirdParty));
        }

        void AddFreshAir(byte smallType, string sName, byte sumChns)
        {
            // Both fresh air kinds use the address 1/70 and bigType 19; only smallType differs.
            RenvetoSimpleFreshAir fa = new RenvetoSimpleFreshAir { subnetID = 1, deviceID = 70, bigType = 19, smallType = smallType, remark = sName, sumChns = sumChns };
            fa.sumFreshAirs = AddressedChannels(sumChns, sName, 1, 70);
            AddDeviceToSelectedRoom(fa);
        }

        private void tscbThermostaticMixer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscbThermostaticMixer.SelectedIndex < 0) return;
            // Picked count of mixer channels at the address 1/80.
            byte sumChns = CountOf(tscbThermostaticMixer);
            RenvetoSimpleThermostaticMixer tm = new RenvetoSimpleThermostaticMixer { subnetID = 1, deviceID = 80, bigType = 20, smallType = 0, remark = thermostaticMixerToolStripMenuItem.Text, sumChns = sumChns };
            tm.sumThermostaticMixer = AddressedChannels(sumChns, thermostaticMixerToolStripMenuItem.Text, 1, 80);
            AddDeviceToSelectedRoom(tm);
        }

        /// <summary>
        /// The sensor count boxes (motion, temperature, humidity, illumination, TVOC, ...): the box's
        /// Tag is the sensor kind.
        /// </summary>
        private void tscbMobileDetection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // One handler serves all sensor count boxes, so the box comes from sender.
            ToolStripComboBox tscb = sender as ToolStripComboBox;
            if (tscb == null || tscb.SelectedIndex < 0) return;
            byte sumChns = CountOf(tscb);
            // The name is the owning menu item's text, or the sensor menu's text when the box has
            // no owner.
            string sName = tscb.OwnerItem != null ? tscb.OwnerItem.Text : SensorToolStripMenuItem.Text;
            RenvetoSimpleSensors s = new RenvetoSimpleSensors { subnetID = 1, deviceID = 100, bigType = 5, smallType = Convert.ToByte(tscb.Tag ?? "0"), remark = sName, sumChns = sumChns };
            s.sumSensors = new List<BasicRenvetoSensor>();
            for (byte i = 1; i <= sumChns; i++)
            {
                BasicRenvetoSensor one = new BasicRenvetoSensor { id = i, remark = sName, subnetID = 1, deviceID = 100 };
                one.curStatus[1] = 248;
                s.sumSensors.Add(one);
            }
            AddDeviceToSelectedRoom(s);
        }

        private void illuminationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preselects the first count of the illumination box when nothing is picked.
            if (tscbIllumination.Items.Count > 0 && tscbIllumination.SelectedIndex < 0) tscbIllumination.SelectedIndex = 0;
        }

        private void tVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The sender must be a menu item; its Tag gives smallType and its text the name.
            RenvetoSimpleSTBDevice stb = new RenvetoSimpleSTBDevice { subnetID = 1, deviceID = 90, bigType = 13, smallType = Convert.ToByte(item.Tag ?? "0"), remark = item.Text, sumChns = 1 };
            stb.sumDevice = new Shared.InfraredMode { SubnetID = 1, DeviceID = 90, LoopID = 1, Name = item.Text };
            stb.curStatus[1] = 248;
            AddDeviceToSelectedRoom(stb);
        }

        private void tsmBox_Click(object sender, EventArgs e)
        {
            RenvetoSimpleMusicModel box = new RenvetoSimpleMusicModel { subnetID = 1, deviceID = 110, bigType = 9, smallType = 1, remark = tsmBox.Text, sumChns = 1 };
            BasicRenvetoSimpleMusicModel zone = new BasicRenvetoSimpleMusicModel { id = 1, remark = tsmBox.Text, bytMusicType = 1 };
            zone.curStatus[1] = 248;
            box.sumMusicModels = new List<BasicRenvetoSimpleMusicModel> { zone };
            AddDeviceToSelectedRoom(box);
        }

        private void panelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always four keys, named by the menu text plus their number, so a text "P" gives "P1"
            // to "P4".
            RenvetoSimpleButtons panel = new RenvetoSimpleButtons { subnetID = 1, deviceID = 120, bigType = 4, smallType = Convert.ToByte(panelToolStripMenuItem.Tag ?? "0"), remark = panelToolStripMenuItem.Text, sumChns = 4 };
            panel.sumButtonDrys = new List<RENVETOButton>();
            for (byte i = 1; i <= panel.sumChns; i++)
            {
                RENVETOButton key = new RENVETOButton { ID = i, Remark = panelToolStripMenuItem.Text + i };
                key.curStatus[1] = 248;
                panel.sumButtonDrys.Add(key);
            }
            AddDeviceToSelectedRoom(panel);
        }

        private void tsmUV_Click(object sender, EventArgs e)
        {
            // One universal channel at subnet 1, device 130, with bigType 0.
            RenvetoSimpleUniversalDevice uv = new RenvetoSimpleUniversalDevice { subnetID = 1, deviceID = 130, bigType = 0, smallType = 0, remark = tsmUV.Text, sumChns = 1 };
            BasicRenvetoSimpleUniversal one = new BasicRenvetoSimpleUniversal { id = 1, myUniversalDevice = new Shared.UniversalDevice { SubnetID = 1, DeviceID = 130, LoopID = 1, Name = tsmUV.Text } };
            one.curStatus[1] = 248;
            uv.sumUniversalDevice = new List<BasicRenvetoSimpleUniversal> { one };
            AddDeviceToSelectedRoom(uv);
        }

        private void tsmRoomScene_Click(object sender, EventArgs e)
        {
            // When the sender is tsmRoomScene itself, a pick in tscRoomScene is required; other
            // senders skip that check.
            if (sender == tsmRoomScene && tscRoomScene.SelectedIndex < 0) return;
            // The empty CMD list makes the scene panel show no rows until commands are added.
            RoomScene scene = new RoomScene { remark = tsmRoomScene.Text, bigType = 21, CMD = new List<ControlTargets>() };
            AddDeviceToSelectedRoom(scene);
        }

        private void tsmSpecial_Click(object sender, EventArgs e)
        {
            // Special scenes use bigType 22, room scenes 21.
            SpecialScene scene = new SpecialScene { remark = tsmSpecial.Text, bigType = 22, CMD = new List<ControlTargets>() };
            AddDeviceToSelectedRoom(scene);
        }

        private void tsmRelayLock_Click(object sender, EventArgs e)
        {
            if (cbRelayDoorLock.SelectedIndex < 0) return;
            // The channel count comes from cbRelayDoorLock, with LoopIDs 1 to that count.
            RelayDoorLock dl = new RelayDoorLock { subnetID = 1, deviceID = 140, bigType = 16, remark = tsmRelayLock.Text, sumChns = CountOf(cbRelayDoorLock) };
            dl.sumChannel = new List<Shared.LightDoorLock>();
            for (byte i = 1; i <= dl.sumChns; i++)
                dl.sumChannel.Add(new Shared.LightDoorLock { SubnetID = 1, DeviceID = 140, LoopID = i, Name = tsmRelayLock.Text + i });
            AddDeviceToSelectedRoom(dl);
        }

        private void yaleDoorLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            YaleDoorLock dl = new YaleDoorLock { subnetID = 1, deviceID = 150, bigType = 17, remark = yaleDoorLockToolStripMenuItem.Text, sumChns = 1 };
            // Yale and Hutlon locks each get one channel of type Shared.YaleDoorLock.
            dl.sumChannel = new List<Shared.YaleDoorLock> { new Shared.YaleDoorLock { SubnetID = 1, DeviceID = 150, PhysicsLoopID = 1, Name = yaleDoorLockToolStripMenuItem.Text } };
            AddDeviceToSelectedRoom(dl);
        }

        private void hutlonDoorLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HutlonDoorLock dl = new HutlonDoorLock { subnetID = 1, deviceID = 160, bigType = 18, remark = hutlonDoorLockToolStripMenuItem.Text, sumChns = 1 };
            dl.sumChannel = new List<Shared.YaleDoorLock> { new Shared.YaleDoorLock { SubnetID = 1, DeviceID = 160, PhysicsLoopID = 1, Name = hutlonDoorLockToolStripMenuItem.Text } };
            AddDeviceToSelectedRoom(dl);
        }
        #endregion

        /// <summary>
        /// Deletes every room and scene of the project.
        /// </summary>
        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myProjectList == null || myProjectList.Count == 0) return;
            // The confirmation text comes from the ini file; anything but OK cancels.
            if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99563", ""), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Both lists are replaced with new empty ones, then the tree is redrawn.
            myProjectList[0].RoomsList = new List<RoomInformation>();
            myProjectList[0].ScenesList = new List<ControlTemplates>();
            DisplayAllProjectInformationToForm();
        }

        private void dgvCMD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A checkbox cell's value is only committed when its edit ends, so clicks are
            // committed at once.
            if (e.RowIndex >= 0 && dgvCMD.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                dgvCMD.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvCMD_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row runs the same step as leaving an editor.
            Control_Leave(sender, e);
        }

        private void dgvCMD_EditModeChanged(object sender, EventArgs e)
        {
            // A change of edit mode does the same.
            Control_Leave(sender, e);
        }

        /// <summary>
        /// The grid takes typed digits in the input method's alphanumeric mode.
        /// </summary>
        private void dgvCMD_ImeModeChanged(object sender, EventArgs e)
        {
            // Any other IME mode is switched to Off; the set raises this event again, and Off then
            // stops it.
            if (dgvCMD.ImeMode != ImeMode.Off && dgvCMD.ImeMode != ImeMode.Disable) dgvCMD.ImeMode = ImeMode.Off;
        }

        private void tabMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs hides the cell editors.
            setAllControlVisible(false);
        }

        private void toolStripXiaobai_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any toolbar click hides them too.
            setAllControlVisible(false);
        }

        /// <summary>
        /// The download button opens the same dialog as the tool button.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Both buttons run the same handler.
            toolStripButtonXiaobai_Click(sender, e);
        }

        /// <summary>
        /// Switches the window between Chinese (language 1) and English (language 0) texts.
        /// </summary>
        private void toolStripButtonChineseEnglish_Click(object sender, EventArgs e)
        {
            // Toggles between 1 and 0, so any value other than 1 becomes 1; the tree is then
            // redrawn.
            CsConst.iLanguageId = (byte)(CsConst.iLanguageId == 1 ? 0 : 1);
            toolStripButtonChineseEnglish.Text = CsConst.iLanguageId == 1 ? "中" : "EN";
            DisplayAllProjectInformationToForm();
        }

        #region the bus panel's caption bar
        private void P9Item1_Click(object sender, EventArgs e)
        {
            // The caption bar shows or hides P10.
            P10.Visible = !P10.Visible;
        }

        private void P9Item1_Paint(object sender, PaintEventArgs e)
        {
            // The caption text is tabBus's text, drawn left and centred vertically.
            TextRenderer.DrawText(e.Graphics, tabBus.Text, Font, P9Item1.ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        private void P9Item2_ControlAdded(object sender, ControlEventArgs e)
        {
            // Docking right stacks the added controls from the bar's right edge.
            e.Control.Dock = DockStyle.Right;
        }
        #endregion
    }
}
