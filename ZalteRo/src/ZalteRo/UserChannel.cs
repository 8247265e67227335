/*
 * One channel row of the global scene window. In the channel list it shows a channel read-only and
 * can be picked and dragged. In the scene list it edits the channel's level inside the matching
 * GloableScenSceneLevele, using the 1-based ChannelID as an index into LevelList, and can be
 * removed. SaveZoneInfo moves a listed channel into a zone and builds the GloableScenChannelList
 * record that the scene view uses. isLoad keeps level and remark changes made in code from being
 * written back or sent out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 全局场景窗口里的一个回路：回路号、备注和亮度(可调光回路 0~100 的滑条，开关回路一个勾选)。
    /// 回路表里(isSceneView 为否)可点选后拖到场景表；场景表里(isSceneView 为是)改亮度即改全局场景里
    /// 这个设备这个场景的亮度表，并可移出场景。
    /// </summary>
    public class UserChannel : UserControl
    {
        /// <summary>
        /// Raised by the remove button with the channel record and the level list after this
        /// channel's entry has been set to 0.
        /// </summary>
        public delegate void RemovechannelDelegate(GloableScenChannelList temp, List<byte> LevelList);
        public event RemovechannelDelegate myRemovechannelDelegate;
        /// <summary>
        /// Raised in the scene view after a level edit, with the whole level list of the device's
        /// scene.
        /// </summary>
        public delegate void OuputOnSiteDelegate(GloableScenChannelList temp, List<byte> LevelList);
        public event OuputOnSiteDelegate myOuputOnSiteDelegate;
        /// <summary>
        /// Raised after every level edit that is not a load, in both views.
        /// </summary>
        public delegate void SingleChannelOuputOnsiteDeleget(byte bytSubnetID, byte bytDeviceID, int ChannelID, byte bytLevel, string DevicestrIP);
        public event SingleChannelOuputOnsiteDeleget mySingleChannelOuputOnsiteDeleget;
        public delegate void SaveSingleChannelEventDeleget(UserChannel temp);
        public event SaveSingleChannelEventDeleget SaveSingleChannelEvent;

        /// <summary>
        /// Holds a LightBasic for rows of the channel list; BuildLayout and SaveZoneInfo read the
        /// channel number, name and zone through it.
        /// </summary>
        public object Myobj = null;
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public string DevicestrIP = "";
        public int ChannelID;
        public int SceneID;
        /// <summary>0 可调光回路，1 开关回路</summary>
        public byte bytChannelType;
        public bool isSceneView;
        public GloableScenChannelList GloableScenChannelListTmp = null;
        public GloableScen GloableScenTmp = null;
        /// <summary>
        /// While true, Level_Changed only updates the label and txtRemark_TextChanged does nothing;
        /// SetPercent turns it on for the time it sets the controls.
        /// </summary>
        public bool isLoad = false;
        public bool isClicked = false;
        /// <summary>
        /// Set only when SaveZoneInfo got through the device save.
        /// </summary>
        public bool isSetZoneSuccee = false;

        public Panel pnlDevice = new Panel();
        public Label lbDevice = new Label();
        public Label lbChannel = new Label();
        public TextBox txtRemark = new TextBox();
        public Panel P2 = new Panel();
        public Panel P4 = new Panel();
        public Panel P5 = new Panel();
        public TrackBar tbLevel = new TrackBar();
        public Label lbLevel = new Label();
        public CheckBox chbLevel = new CheckBox();
        public Label lbHint = new Label();
        public Button btnRemove = new Button();

        /// <summary>设备的回路数(区域号不超过它)</summary>
        public int MaxChannelCount
        {
            get
            {
                // Starts from the device type's group value; types in MS04HotelMixModuleHasArea
                // give 12, and RENVETO RCU types give 22, or 20 when the type is also in
                // RENVETOMxRCUDevieTypeLists.
                int intMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
                if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(DeviceType)) intMax = 12;
                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                {
                    intMax = 22;
                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType)) intMax = 20;
                }
                return intMax;
            }
        }

        public int MaxSceneCount => RENVETOSysPF.GetDeviceMaxSceneCount(DeviceType);

        /// <summary>当前亮度(开关回路 100 或 0)</summary>
        public byte bytLevel => bytChannelType == 1 ? (byte)(chbLevel.Checked ? 100 : 0) : (byte)tbLevel.Value;

        /// <summary>回路表或场景表里的回路</summary>
        public UserChannel(object obj, byte bytSubnetID, byte bytDeviceID, string strIP, int intDeviceType, bool isScene, int intChannelType,
            GloableScenChannelList channel, int intSceneID, GloableScen scene)
        {
            // All fields are stored before BuildLayout, which reads them, and SetSceneLevel runs
            // only after the level controls exist.
            Myobj = obj;
            SubnetID = bytSubnetID;
            DeviceID = bytDeviceID;
            DevicestrIP = strIP;
            DeviceType = intDeviceType;
            isSceneView = isScene;
            bytChannelType = (byte)intChannelType;
            GloableScenChannelListTmp = channel;
            SceneID = intSceneID;
            GloableScenTmp = scene;
            BuildLayout();
            if (isSceneView) SetSceneLevel();
        }

        /// <summary>目标页里一个目标场景的回路(OrZ：0 可调光，1 开关)</summary>
        public UserChannel(object obj, byte bytSubnetID, byte bytDeviceID, string strIP, int intSceneID, bool isScene, int OrZ)
            : this(obj, bytSubnetID, bytDeviceID, strIP, 0, isScene, OrZ, null, intSceneID, null)
        {
        }

        /// <summary>目标页里一个目标回路</summary>
        public UserChannel(object obj, byte bytSubnetID, byte bytDeviceID, bool isScene)
            : this(obj, bytSubnetID, bytDeviceID, "", 0, isScene, 0, null, 0, null)
        {
        }

        private void BuildLayout()
        {
            // The channel number comes from the LightBasic loop number, else from the scene
            // record; with neither it stays 0.
            LightBasic oChannel = Myobj as LightBasic;
            if (oChannel != null) ChannelID = oChannel.LoopID;
            else if (GloableScenChannelListTmp != null) ChannelID = GloableScenChannelListTmp.ChannleID;
            // The short constructors pass a device type of 0, so it is taken from the first online
            // device with the same subnet and device ID.
            CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).Take(1).ToList().ForEach(P => { if (DeviceType == 0) DeviceType = P.DeviceType; });

            // Controls are added further down from Fill to leftmost, so pnlDevice ends up at the
            // far left and lbHint fills what is left.
            Height = 26;
            Width = 400;
            BackColor = Color.White;
            pnlDevice.Dock = DockStyle.Left;
            pnlDevice.Width = 180;
            pnlDevice.Visible = false;
            lbDevice.Dock = DockStyle.Fill;
            lbDevice.TextAlign = ContentAlignment.MiddleLeft;
            lbDevice.Text = SubnetID + "-" + DeviceID;
            pnlDevice.Controls.Add(lbDevice);
            lbChannel.Dock = DockStyle.Left;
            lbChannel.Width = 40;
            lbChannel.TextAlign = ContentAlignment.MiddleCenter;
            lbChannel.Text = ChannelID.ToString();
            txtRemark.Dock = DockStyle.Left;
            txtRemark.Width = 140;
            txtRemark.MaxLength = 20;
            txtRemark.Text = oChannel != null ? oChannel.Name : (GloableScenChannelListTmp != null ? GloableScenChannelListTmp.ChannelRemark : "");
            // The remark can only be edited in the scene view, where a change goes into the
            // channel record.
            txtRemark.ReadOnly = !isSceneView;
            P2.Dock = DockStyle.Left;
            P2.Width = 170;
            P4.Dock = DockStyle.Fill;
            P5.Dock = DockStyle.Fill;
            tbLevel.Minimum = 0;
            tbLevel.Maximum = 100;
            tbLevel.TickStyle = TickStyle.None;
            tbLevel.Dock = DockStyle.Fill;
            lbLevel.Dock = DockStyle.Right;
            lbLevel.Width = 40;
            lbLevel.Text = "0%";
            P4.Controls.Add(tbLevel);
            P4.Controls.Add(lbLevel);
            chbLevel.Dock = DockStyle.Fill;
            P5.Controls.Add(chbLevel);
            P2.Controls.Add(P4);
            P2.Controls.Add(P5);
            // Channel type 1 shows the checkbox in P5; any other value shows the 0..100 slider in
            // P4.
            P4.Visible = bytChannelType != 1;
            P5.Visible = bytChannelType == 1;
            btnRemove.Dock = DockStyle.Left;
            btnRemove.Width = 60;
            btnRemove.Text = "X";
            btnRemove.Visible = isSceneView;
            lbHint.Dock = DockStyle.Fill;
            lbHint.Visible = false;
            Controls.Add(lbHint);
            Controls.Add(btnRemove);
            Controls.Add(P2);
            Controls.Add(txtRemark);
            Controls.Add(lbChannel);
            Controls.Add(pnlDevice);

            // Handlers are attached last so the layout settings above, such as the remark text, do
            // not trigger them.
            tbLevel.ValueChanged += Level_Changed;
            chbLevel.CheckedChanged += Level_Changed;
            btnRemove.Click += btnRemove_Click;
            txtRemark.TextChanged += txtRemark_TextChanged;
        }

        /// <summary>显示亮度(不引发输出)</summary>
        public void SetPercent(byte bytValue)
        {
            // The old isLoad value is saved and restored, so a call made during an outer load
            // leaves it on. 150 is clamped to 100, and any value above 0 ticks the checkbox, so a
            // switch channel given 30 then reports 100.
            bool isLoadOld = isLoad;
            isLoad = true;
            if (bytValue > 100) bytValue = 100;
            tbLevel.Value = bytValue;
            chbLevel.Checked = bytValue > 0;
            // The label is set here because Level_Changed does not fire when the value is
            // unchanged.
            lbLevel.Text = bytLevel + "%";
            isLoad = isLoadOld;
        }

        /// <summary>场景表里显示全局场景里这个设备这个场景的亮度</summary>
        public void SetSceneLevel()
        {
            // ChannelID is 1-based: channel 3 reads LevelList[2], and only when the list has at
            // least 3 entries.
            GloableScenSceneLevele oLevel = SceneLevel();
            if (oLevel != null && oLevel.LevelList.Count >= ChannelID && ChannelID > 0)
                SetPercent(oLevel.LevelList[ChannelID - 1]);
        }

        /// <summary>场景 0 是全关：亮度 0，不能调</summary>
        public void setZeroSceneInfo()
        {
            SetPercent(0);
            // Disabling P2 leaves both the slider and the checkbox at 0 and out of reach.
            P2.Enabled = false;
        }

        public void setNormalColor()
        {
            BackColor = Color.White;
        }

        /// <summary>
        /// 回路表里的回路点选(再点取消)，并把所在的回路表拖出去(场景表收下点选的回路)
        /// </summary>
        public void lbChannel_MouseDown(object sender, MouseEventArgs e)
        {
            // Each click toggles the highlight. Only selecting starts a drag, and the payload is
            // the parent panel, so the drop side receives the whole list rather than this row.
            isClicked = !isClicked;
            BackColor = isClicked ? SystemColors.Highlight : Color.White;
            if (isClicked && Parent is Panel) DoDragDrop(Parent, DragDropEffects.Copy);
        }

        /// <summary>
        /// 把回路放进区域 bytZoneID 的全局场景(写回路所在区域到设备)；成功时 GloableScenChannelListTmp 是这个回路的记录
        /// </summary>
        public void SaveZoneInfo(byte bytZoneID, int intSceneID, bool isShowMessage)
        {
            // The flag is cleared first, so every early return leaves it false.
            isSetZoneSuccee = false;
            LightBasic oChannel = Myobj as LightBasic;
            // The device object is found through the online entry that has the same subnet and
            // device ID; a missing entry or a non-light device gives null.
            LightDeviceBasic oDevice = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID)
                .Select(P => RENVETOSysPF.GetPublicDevice(P.intDIndex) as LightDeviceBasic).FirstOrDefault();
            if (oChannel == null || oDevice == null) return;
            oChannel.ZoneID = bytZoneID;
            // TotalArea only grows: zone 5 on a device with 3 areas raises it to 5, and zone 2
            // leaves it at 3.
            if (oDevice.TotalArea < bytZoneID) oDevice.TotalArea = bytZoneID;
            oDevice.isSaveTotalArea = true;
            // If the save returns false, the method stops here: ZoneID is already changed and
            // isSaveTotalArea is still true, but the scene fields are not touched.
            if (!oDevice.SaveTotalArea(DeviceBasic.DeviceReadPageDefine.Scene)) return;
            oDevice.isSaveTotalArea = false;
            isSetZoneSuccee = true;
            SceneID = intSceneID;
            // With no global scene for this zone, GloableScenTmp is null; SceneLevel then finds
            // nothing, and level edits are not stored.
            GloableScenTmp = CsConst.myGloableScene.FirstOrDefault(P => P.ZoneID == bytZoneID);
            GloableScenChannelListTmp = new GloableScenChannelList
            {
                SubnetID = SubnetID, DeviceID = DeviceID, DeviceType = DeviceType, DevicestrIP = DevicestrIP,
                ZoneID = bytZoneID, ChannleID = ChannelID, ChannelType = bytChannelType, ChannelRemark = txtRemark.Text,
            };
        }

        private GloableScenSceneLevele SceneLevel()
        {
            if (GloableScenTmp == null) return null;
            // Matches on subnet, device and this row's SceneID; the channel is then picked by
            // index inside LevelList.
            return GloableScenTmp.myGloableScenSceneLevele.FirstOrDefault(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == SceneID);
        }

        private void Level_Changed(object sender, EventArgs e)
        {
            // The label always follows the control, even during a load.
            lbLevel.Text = bytLevel + "%";
            if (isLoad) return;
            if (isSceneView)
            {
                GloableScenSceneLevele oLevel = SceneLevel();
                if (oLevel != null && oLevel.LevelList.Count >= ChannelID && ChannelID > 0)
                {
                    // The edit goes straight into the shared level list and marks it for saving.
                    // The on-site event gets that same list, and only when a channel record
                    // exists.
                    oLevel.LevelList[ChannelID - 1] = bytLevel;
                    oLevel.isSaveLevel = true;
                    if (myOuputOnSiteDelegate != null && GloableScenChannelListTmp != null) myOuputOnSiteDelegate(GloableScenChannelListTmp, oLevel.LevelList);
                }
            }
            else if (SaveSingleChannelEvent != null) SaveSingleChannelEvent(this);
            // In the scene view this fires even when no level entry was found.
            if (mySingleChannelOuputOnsiteDeleget != null) mySingleChannelOuputOnsiteDeleget(SubnetID, DeviceID, ChannelID, bytLevel, DevicestrIP);
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            // Without a channel record the edited remark is kept only in the text box.
            if (GloableScenChannelListTmp != null) GloableScenChannelListTmp.ChannelRemark = txtRemark.Text;
        }

        /// <summary>移出场景：亮度表里这个回路清零后交给窗口，再从场景表里拿掉</summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // When no level entry exists the handler gets an empty list; otherwise it gets the
            // scene's own list, not a copy, with this channel already at 0.
            List<byte> LevelList = new List<byte>();
            GloableScenSceneLevele oLevel = SceneLevel();
            if (oLevel != null)
            {
                if (oLevel.LevelList.Count >= ChannelID && ChannelID > 0) oLevel.LevelList[ChannelID - 1] = 0;
                LevelList = oLevel.LevelList;
            }
            // Raised before the row is removed and disposed, so handlers can still read it; the
            // channel record may be null.
            if (myRemovechannelDelegate != null) myRemovechannelDelegate(GloableScenChannelListTmp, LevelList);
            if (Parent != null) Parent.Controls.Remove(this);
            Dispose();
        }
    }
}
