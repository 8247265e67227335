/*
 * Shows one floor as a header item with a collapsible list of room items under it, and writes
 * renames, removals and selection back to the zone data and the host screen. The constructor used
 * fixes the host: a new-project or project-detail form (editable, reading CsConst.myZoneList at
 * the form's selected zone), a device chooser (reading a passed zone collection), or a
 * display-only panel, optionally tied to an import view. On Load, loadControl puts the floor item
 * in P1 and one room item per RoomInfo in pnlRoom2. Sibling floors are found by scanning the
 * host's panel for UserFloor controls, so each one's ItemIndex must match its floor's position in
 * FloorList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 创建楼层用户控件
    /// </summary>
    public partial class UserFloor : UserControl
    {
        /// <summary>
        /// Set only by the FrmNewProject constructor; when not null, floors and rooms are read from
        /// CsConst.myZoneList at this form's CurSelectedZoneIndex, edits are written back there,
        /// and sibling floors are looked up in its pnlFloor2.
        /// </summary>
        private FrmNewProject ProjectTmp;
        /// <summary>
        /// Plays the same role as ProjectTmp for FrmProjectDetail; every branch tests ProjectTmp
        /// first, so this one is used only when ProjectTmp is null.
        /// </summary>
        private FrmProjectDetail ProjectDetailTmp;
        /// <summary>
        /// Set by the device-chooser constructor together with ZoneListTmp; sibling floors are
        /// looked up in its pnlPro2, and a room click fills its pnlPro3 with device items.
        /// </summary>
        private UserChooseDevice UserChooseDeviceTmp;
        /// <summary>
        /// Host panel holding this floor and its siblings in the display-only modes; it is read
        /// only when isJustShow is true, and must then be set, or the click handlers and
        /// SetSeleceted stop at their try blocks.
        /// </summary>
        private System.Windows.Forms.Panel pnlControl;
        /// <summary>
        /// Set only by the import constructor; when not null, a room click fills the import view's
        /// table from CsConst.myZoneList instead of any project form's table.
        /// </summary>
        private UserImport UserImportTmp;
        /// <summary>
        /// Zone collection used in device-chooser mode in place of CsConst.myZoneList; a missing
        /// room list is created inside this collection, not in the shared one.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ZoneProperty> ZoneListTmp = null;
        /// <summary>
        /// Zone position used by the display-only, import and device-chooser modes; the two project
        /// modes read the host form's CurSelectedZoneIndex instead and ignore this value.
        /// </summary>
        private int CurSelectedZoneIndex = 0;
        /// <summary>
        /// When true, this takes precedence over the project-form branches in every method that
        /// checks it; those branches then never run, even if a project form were set.
        /// </summary>
        private bool isJustShow = false;

        /// <summary>
        /// Cleared on every sibling and set on this floor by SetSeleceted whenever this floor or
        /// one of its rooms is clicked, leaving this floor as the only selected one among the
        /// siblings it scans.
        /// </summary>
        public bool isSelected { get; set; }

        /// <summary>
        /// Floor header item built by loadControl and placed in P1; it is null until Load has run,
        /// and the click handlers of sibling floors reach into it to reset its color.
        /// </summary>
        public UserZoneItem FloorTmp { get; set; }
        /// <summary>
        /// Position of this floor in its zone's FloorList; the creator must set it before Load,
        /// because loadControl indexes FloorList with it, and a sibling's removal handler shifts it
        /// down when an earlier floor goes.
        /// </summary>
        public int ItemIndex { get; set; }

        /// <summary>
        /// With no host set, loadControl matches none of its branches, so P1 and pnlRoom2 stay
        /// empty.
        /// </summary>
        public UserFloor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 该构造函数用于：仅显示界面'项目操作'
        /// </summary>
        /// <param name="isjustshow"></param>
        /// <param name="temp2"></param>
        public UserFloor(bool isjustshow, System.Windows.Forms.Panel temp2)
        {
            // Display-only mode: data comes from CsConst.myZoneList at CurSelectedZoneIndex, which
            // this overload leaves at 0, and siblings are looked up in the given panel.
            InitializeComponent();
            this.isJustShow = isjustshow;
            this.pnlControl = temp2;
        }

        /// <summary>
        /// 该构造函数用于窗体UserChooseDevice
        /// </summary>
        /// <param name="temp1"></param>
        /// <param name="temp2"></param>
        public UserFloor(System.Collections.ObjectModel.ObservableCollection<ZoneProperty> temp1, int temp2, UserChooseDevice temp3)
        {
            // Device-chooser mode: floors and rooms come from the passed collection at the given
            // zone position, and room clicks fill the chooser's device panel.
            InitializeComponent();
            this.ZoneListTmp = temp1;
            this.CurSelectedZoneIndex = temp2;
            this.UserChooseDeviceTmp = temp3;

        }

        /// <summary>
        /// New-project mode, the one mode where floor and room items get rename and remove handlers
        /// alongside project-detail mode.
        /// </summary>
        public UserFloor(FrmNewProject temp)
        {
            InitializeComponent();
            this.ProjectTmp = temp;
        }

        /// <summary>
        /// Project-detail mode is editable like new-project mode; its room click, though, lists
        /// only devices that have a control type.
        /// </summary>
        public UserFloor(FrmProjectDetail temp)
        {
            InitializeComponent();
            this.ProjectDetailTmp = temp;
        }

        /// <summary>
        /// Display-only mode with an explicit zone position into CsConst.myZoneList.
        /// </summary>
        public UserFloor(bool temp2, int temp3, System.Windows.Forms.Panel temp4)
        {
            InitializeComponent();
            this.isJustShow = temp2;
            this.CurSelectedZoneIndex = temp3;
            this.pnlControl = temp4;
        }
        /// <summary>
        /// 该构造函数用于窗体Userimport
        /// </summary>
        /// <param name="temp2"></param>
        /// <param name="temp3"></param>
        /// <param name="temp4"></param>
        public UserFloor(bool temp2, int temp3, System.Windows.Forms.Panel temp4, UserImport temp5)
        {
            // Import mode: display-only like the overload above, and in addition a room click
            // fills the import view's table.
            InitializeComponent();
            this.isJustShow = temp2;
            this.CurSelectedZoneIndex = temp3;
            this.pnlControl = temp4;
            UserImportTmp = temp5;
        }
        #region null Example
        /// <summary>
        /// 载入时设置高度并加载楼层控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserFloor_Load(object sender, EventArgs e)
        {
            // Starts collapsed, showing only the header panel, before the floor and room items are
            // built.
            this.Height = P1.Height;
            loadControl();

        }

        /// <summary>
        /// 加载楼层控件列表
        /// </summary>
        private void loadControl()
        {
            // Every branch runs the same three steps against a different data source: build the
            // floor item into P1, clear pnlRoom2, then add one room item per RoomInfo. Any
            // exception, such as an out-of-range zone or floor index, is written to debug output
            // and leaves the control partly built.
            try
            {
                // The project branches come first and need isJustShow false; their floor item also
                // gets remove and rename handlers, which the display-only and device-chooser
                // branches leave out.
                if (!isJustShow && ProjectTmp != null)
                {
                    // Clearing P1 and pnlRoom2 before adding keeps a repeated run from stacking
                    // duplicate items.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;
                    FloorTmp.UserControlRemove += temp_UserControlRemove;
                    FloorTmp.UserControlTextChanged += temp_UserControlTextChanged;

                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();

                    // A null room list is replaced by an empty one in the shared zone data itself,
                    // so btnAddRoom_Click and later loads find a list to use.
                    if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                    {
                        for (int i = 0; i < CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)
                        {
                            AddRoomItem(i);
                        }
                    }
                }
                else if (!isJustShow && ProjectDetailTmp != null)
                {
                    // Same steps as the new-project branch, with the zone position taken from the
                    // project-detail form.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;
                    FloorTmp.UserControlRemove += temp_UserControlRemove;
                    FloorTmp.UserControlTextChanged += temp_UserControlTextChanged;

                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();

                    if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                    {
                        for (int i = 0; i < CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)
                        {
                            AddRoomItem(i);
                        }
                    }
                }
                else if (isJustShow)
                {
                    // Display-only branch: the floor item gets only a click handler, so renames or
                    // removals on it are not written back to the data.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;
                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();

                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                    {
                        for (int i = 0; i < CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)
                        {
                            AddRoomItem(i);
                        }
                    }
                }
                else if (ZoneListTmp != null)
                {
                    // Device-chooser branch reads ZoneListTmp instead of the shared list and, like
                    // the display-only branch, attaches only the click handler; if none of the
                    // four branches match, nothing is built.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;
                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();

                    if (ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                    {
                        for (int i = 0; i < ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)
                        {
                            AddRoomItem(i);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the floor item's label into the floor's strFloorName; only the two project modes
        /// write back, and only they subscribe this handler in loadControl.
        /// </summary>
        private void temp_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProjectTmp != null)
                {


                    // The floor is found by this control's current ItemIndex, so that index must
                    // still match the floor's position after any earlier removals or the name
                    // lands on another floor.
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName = (sender as UserZoneItem).lbName.Text;

                }
                else if (ProjectDetailTmp != null)
                {


                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName = (sender as UserZoneItem).lbName.Text;

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Removes this floor from the data and from the host's pnlFloor2, then renumbers the
        /// remaining floors so their ItemIndex values match FloorList again.
        /// </summary>
        private void temp_UserControlRemove(object sender, EventArgs e)
        {
            try
            {
                if (ProjectTmp != null)
                {
                    // The data goes first; the control search below still uses this control's
                    // ItemIndex, which remains the removed floor's old position.
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList.RemoveAt(ItemIndex);

                    //移除控件
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        // Only the first UserFloor whose ItemIndex equals this one is removed, and
                        // the break ends the scan because the collection shifts once an item is
                        // removed from it.
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                            if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex == ItemIndex)
                            {
                                ProjectTmp.pnlFloor2.Controls.Remove(ProjectTmp.pnlFloor2.Controls[i]);
                                break;
                            }
                    }

                    //重设Itemindex
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        // Every remaining floor at or after the removed position moves up by one;
                        // removing floor 1 from floors 0 to 3 turns 2 into 1 and 3 into 2 while
                        // floor 0 is untouched. This control is already out of the panel, so it is
                        // not renumbered.
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                            if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex >= ItemIndex)
                            {
                                (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex = (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex - 1;
                            }
                    }

                }
                else if (ProjectDetailTmp != null)
                {
                    // Same sequence against the project-detail form's zone and floor panel.
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList.RemoveAt(ItemIndex);
                    //移除控件
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                            if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex == ItemIndex)
                            {
                                ProjectDetailTmp.pnlFloor2.Controls.Remove(ProjectDetailTmp.pnlFloor2.Controls[i]);
                                break;
                            }
                    }

                    //重设Itemindex
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                            if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex >= ItemIndex)
                            {
                                (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex = (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex - 1;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 点击楼层项显示房间列表以及设备个数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void temp_UserControlClick(object sender, EventArgs e)
        {
            // Selects this floor: clears highlights elsewhere in the host, highlights this floor's
            // header, records it as the project form's selected floor, and expands or collapses
            // the room list.
            try
            {
                (sender as UserZoneItem).isClicked = true;

                // SetSeleceted runs first so isSelected moves to this floor before any colors
                // change.
                SetSeleceted();

                // Display-only mode resets every sibling's header, this one included, then resets
                // the room items of every other floor; the rooms of this floor keep their current
                // state.
                if (isJustShow)
                {
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    // Comparing ItemIndex rather than references is what skips this floor's own
                    // rooms, so it relies on ItemIndex being unique among the siblings.
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                            if ((pnlControl.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                    }

                }
                else if (ProjectTmp != null)
                {
                    // The project form's device table is emptied; this handler adds no rows, so
                    // the table stays empty until a room is clicked.
                    ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();

                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                            if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    // Same reset against the project-detail form's table and floor panel.
                    ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();

                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                            if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                    }
                }
                else if (UserChooseDeviceTmp != null)
                {
                    // Device-chooser mode resets headers and other floors' rooms in pnlPro2 but
                    // leaves the chooser's device panel as it was.
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                            if ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                    }
                }

                // The header is re-highlighted after the loops above reset it together with its
                // siblings.
                FloorTmp.isClicked = true;
                FloorTmp.setYellowColor();

                // Only the project forms record a selected floor position; the other modes keep no
                // such index.
                if (ProjectTmp != null)
                {
                    ProjectTmp.CurSelectedFloorIndex = ItemIndex;
                }
                else if (ProjectDetailTmp != null)
                {
                    ProjectDetailTmp.CurSelectedFloorIndex = ItemIndex;
                }

                //展开楼层子项房间
                if ((sender as UserZoneItem).isExTend)
                {
                    // Expanded height is the header plus 45 pixels per child of pnlRoom2; with a
                    // 40-pixel header and 3 rooms that is 40 + 3 * 45 = 175. The expanded state is
                    // taken from the clicked item's isExTend.
                    this.Height = P1.Height + pnlRoom2.Controls.Count * 45;
                }
                else
                {
                    // Collapsed height shows only the header, hiding pnlRoom2 below it.
                    this.Height = P1.Height;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void btnAddRoom_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover feedback: the button turns dark blue while the pointer moves over it.
            btnAddRoom.BackColor = Color.DarkBlue;
        }

        private void btnAddRoom_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the control's own background, which is the same color the designer
            // gives the button.
            btnAddRoom.BackColor = this.BackColor;
        }

        /// <summary>
        /// 添加房间控件到项目中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnAddRoom_Click(object sender, EventArgs e)
        {
            // Asks for a room name through FrmInputCardNum and appends the new room to this floor;
            // only the two project modes act on the click, the other modes ignore it.
            try
            {
                if (ProjectTmp != null)
                {
                    // A list must exist before it is handed to the dialog and appended to below.
                    if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    // The dialog's answer comes back through the static CsConst.mstrInputString,
                    // so it is emptied first; if it is still empty after the dialog closes, no
                    // room is added.
                    CsConst.mstrInputString = "";
                    // Both texts passed to the dialog are read from the Public section of
                    // CsConst.mstrINIDefault.
                    string str = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
                    string vtxt2Item = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");
                    FrmInputCardNum frm = new FrmInputCardNum(str, vtxt2Item, CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList);
                    // ShowDialog blocks until the dialog closes, so the check below sees whatever
                    // the dialog left in mstrInputString.
                    frm.ShowDialog();
                    if (CsConst.mstrInputString != "")
                    {
                        //添加房间
                        RoomInfo tmp = new RoomInfo();
                        tmp.strRoomName = CsConst.mstrInputString;
                        // The new RoomInfo carries only its name; other fields keep their
                        // defaults.
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Add(tmp);

                        int i = 0;
                        if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                        {
                            // The new room is the last one, so its index is Count - 1; a floor
                            // that had two rooms gets the new one at index 2.
                            i = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count - 1;
                        }

                        //显示控件
                        AddRoomItem(i);

                        // Height is recomputed from the number of room items, expanding the floor
                        // to show the new one; two earlier rooms plus this one under a 40-pixel
                        // header give 40 + 135 = 175.
                        this.Height = P1.Height + pnlRoom2.Controls.Count * 45;
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    // Same flow against the project-detail form's zone.
                    if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    CsConst.mstrInputString = "";
                    string str = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
                    string vtxt2Item = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");
                    FrmInputCardNum frm = new FrmInputCardNum(str, vtxt2Item, CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList);
                    frm.ShowDialog();
                    if (CsConst.mstrInputString != "")
                    {
                        //添加房间
                        RoomInfo tmp = new RoomInfo();
                        tmp.strRoomName = CsConst.mstrInputString;
                        CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Add(tmp);

                        int i = 0;
                        if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                        {
                            i = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count - 1;
                        }

                        //显示控件
                        AddRoomItem(i);

                        this.Height = P1.Height + pnlRoom2.Controls.Count * 45;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 添加房间控件到子项楼层中
        /// </summary>
        /// <param name="index"></param>
        public void AddRoomItem(int index)
        {
            // Builds one room item for RoomList[index] and adds it to pnlRoom2, with handlers
            // chosen by mode; callers pass an index that already exists in the list, otherwise the
            // exception is logged and nothing is added.
            try
            {
                // Display-only mode attaches only the click handler, so renames and removals on
                // this room are not written back.
                if (isJustShow)
                {
                    UserZoneItem tmp = new UserZoneItem();
                    tmp.setRoomIcon();
                    tmp.TabIndex = index;
                    // ItemIndex ties the item to its RoomList position; the rename, remove and
                    // click handlers read the room through it, and Roomtemp_UserControlRemove
                    // shifts it when an earlier room goes.
                    tmp.ItemIndex = index;
                    tmp.Dock = DockStyle.Top;
                    tmp.lbName.Text = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[index].strRoomName;
                    tmp.UserControlClick += Roomtemp_UserControlClick;
                    pnlRoom2.Controls.Add(tmp);
                    // WinForms docks controls starting from the back of the collection, so moving
                    // the new item to index 0 docks it last and stacks it below the rooms already
                    // shown; items therefore read top to bottom in list order while their order in
                    // pnlRoom2.Controls is reversed, which is why handlers match rooms by
                    // ItemIndex.
                    pnlRoom2.Controls.SetChildIndex(tmp, 0);
                }
                else if (ProjectTmp != null)
                {
                    UserZoneItem tmp = new UserZoneItem();
                    tmp.setRoomIcon();
                    tmp.TabIndex = index;
                    tmp.ItemIndex = index;
                    tmp.Dock = DockStyle.Top;
                    tmp.lbName.Text = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[index].strRoomName;
                    tmp.UserControlClick += Roomtemp_UserControlClick;
                    // The project modes also subscribe rename and remove, which write changes back
                    // into CsConst.myZoneList.
                    tmp.UserControlTextChanged += Roomtemp_UserControlTextChanged;
                    tmp.UserControlRemove += Roomtemp_UserControlRemove;
                    pnlRoom2.Controls.Add(tmp);
                    pnlRoom2.Controls.SetChildIndex(tmp, 0);
                }
                else if (ProjectDetailTmp != null)
                {
                    UserZoneItem tmp = new UserZoneItem();
                    tmp.setRoomIcon();
                    tmp.TabIndex = index;
                    tmp.ItemIndex = index;
                    tmp.Dock = DockStyle.Top;
                    tmp.lbName.Text = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[index].strRoomName;
                    tmp.UserControlClick += Roomtemp_UserControlClick;
                    tmp.UserControlTextChanged += Roomtemp_UserControlTextChanged;
                    tmp.UserControlRemove += Roomtemp_UserControlRemove;
                    pnlRoom2.Controls.Add(tmp);
                    pnlRoom2.Controls.SetChildIndex(tmp, 0);
                }
                else if (ZoneListTmp != null)
                {
                    // Device-chooser mode reads the name from ZoneListTmp and attaches only the
                    // click handler.
                    UserZoneItem tmp = new UserZoneItem();
                    tmp.setRoomIcon();
                    tmp.TabIndex = index;
                    tmp.ItemIndex = index;
                    tmp.Dock = DockStyle.Top;
                    tmp.lbName.Text = ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[index].strRoomName;
                    tmp.UserControlClick += Roomtemp_UserControlClick;
                    pnlRoom2.Controls.Add(tmp);
                    pnlRoom2.Controls.SetChildIndex(tmp, 0);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 移除房间子项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Roomtemp_UserControlRemove(object sender, EventArgs e)
        {
            // Removes a room from this floor's list and panel, renumbers the room items after it
            // and shrinks the floor to fit.
            try
            {
                // The sender's ItemIndex, its position in RoomList, is read before anything is
                // removed.
                int intSenderIndex = (sender as UserZoneItem).ItemIndex;
                // Only the project modes change the data; the item is removed from pnlRoom2 in any
                // mode that routes here.
                if (ProjectTmp != null)
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.RemoveAt(intSenderIndex);
                else if (ProjectDetailTmp != null)
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.RemoveAt(intSenderIndex);

                //移除控件
                pnlRoom2.Controls.Remove(sender as UserZoneItem);

                //重设Itemindex
                for (int i = 0; i < pnlRoom2.Controls.Count; i++)
                {
                    // Items at or after the removed position move up by one; removing room 1 from
                    // rooms 0 to 3 renumbers 2 to 1 and 3 to 2. The removed item is already out of
                    // the panel, so it is not touched.
                    if (pnlRoom2.Controls[i] is UserZoneItem)
                        if ((pnlRoom2.Controls[i] as UserZoneItem).ItemIndex >= intSenderIndex)
                        {
                            (pnlRoom2.Controls[i] as UserZoneItem).ItemIndex = (pnlRoom2.Controls[i] as UserZoneItem).ItemIndex - 1;
                        }
                }

                // Height follows the remaining item count; three items left under a 40-pixel
                // header give 40 + 3 * 45 = 175.
                this.Height = P1.Height + pnlRoom2.Controls.Count * 45;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 响应房间文字改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Roomtemp_UserControlTextChanged(object sender, EventArgs e)
        {
            // Copies the room item's label into strRoomName in the two project modes; the room is
            // found by the sender's ItemIndex, which must match its RoomList position.
            try
            {
                if (ProjectTmp != null)
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].strRoomName = (sender as UserZoneItem).lbName.Text;
                else if (ProjectDetailTmp != null)
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].strRoomName = (sender as UserZoneItem).lbName.Text;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 房间操作响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Roomtemp_UserControlClick(object sender, EventArgs e)
        {
            // Selects a room: resets every floor header and every room item in the host,
            // highlights this floor's header, then lists the room's devices in whichever table or
            // panel the mode provides.
            try
            {
                SetSeleceted();

                // Unlike a floor click, the room items of every floor, this floor included, are
                // reset here.
                if (isJustShow)
                {
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            for (int j = 0; j < (pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                            {
                                if ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                {
                                    ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                    ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                }
                            }
                        }
                    }
                }
                else if (ProjectTmp != null)
                {
                    // The table is emptied so that only the clicked room's devices, added further
                    // down, are shown.
                    ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();

                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    // The floor position must be stored before the device loop below, which
                    // indexes FloorList through CurSelectedFloorIndex rather than through
                    // ItemIndex.
                    ProjectTmp.CurSelectedFloorIndex = ItemIndex;
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            for (int j = 0; j < (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                            {
                                if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                {
                                    ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                    ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                }
                            }
                        }
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();

                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    // Same ordering requirement for the project-detail form's selected floor.
                    ProjectDetailTmp.CurSelectedFloorIndex = ItemIndex;
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            for (int j = 0; j < (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                            {
                                if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                {
                                    ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                    ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                }
                            }
                        }
                    }
                }
                else if (UserChooseDeviceTmp != null)
                {
                    // Device-chooser mode resets headers and room items in pnlPro2; the device
                    // panel itself is refilled further down.
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.setNormalColor();

                        }
                    }

                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            for (int j = 0; j < (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                            {
                                if ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                {
                                    ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                    ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                }
                            }
                        }
                    }
                }

                // The header is highlighted only after all the resets above, which would otherwise
                // clear it again.
                FloorTmp.isClicked = true;
                FloorTmp.setYellowColor();

                // Import mode is tested first; it reads CsConst.myZoneList at this control's own
                // zone and floor positions, not at a host form's.
                if (UserImportTmp != null)
                {
                    // Column 0 is hidden and the bind button disabled before filling, and the
                    // table's isAddRows flag is raised while rows are added and lowered after the
                    // loop.
                    UserImportTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                    UserImportTmp.UserProjectTableTmp.dgvTable.Columns[0].Visible = false;
                    UserImportTmp.btnBind.Enabled = false;
                    UserImportTmp.UserProjectTableTmp.isAddRows = true;

                    // One row per device in the clicked room; a room with no devices leaves the
                    // table empty.
                    for (int i = 0; i < CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tmp = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList[i];
                        string model1 = tmp.strModel;
                        string Description = tmp.strDescription;
                        // A device without a model shows a default text read from the INI file
                        // instead, and its description is blanked.
                        if (model1 == null || model1 == "")
                        {
                            model1 = CsConst.mstrINIDefault.IniReadValue("public", "99315", "");
                            Description = "";
                        }
                        // Rows.Add takes the values by position, so this array's order must match
                        // the table's column order; this mode fills 21 cells, several with fixed
                        // "" or "0".
                        string[] str = new string[]
                        {
                            "",
                            CsConst.myZoneList[CurSelectedZoneIndex].strZoneName,
                            CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName,
                            CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].strRoomName,
                            tmp.strDeviceType,
                            model1,
                            Description,
                            tmp.SubnetID.ToString(),
                            tmp.DeviceID.ToString(),
                             tmp.Channel.ToString(),
                            "",
                            tmp.DeviceType.ToString(),
                            tmp.CurDIndex.ToString(),
                            model1,
                            tmp.strDeviceType,
                             "",
                            "0",
                            "0",
                            "",
                            "0",
                            ""
                        };
                        UserImportTmp.UserProjectTableTmp.dgvTable.Rows.Add(str);
                    }
                    UserImportTmp.UserProjectTableTmp.isAddRows = false;

                }
                else if (ProjectTmp != null)
                {
                    // The clicked room's position is stored on the form before the loop, which
                    // reads the room through it.
                    ProjectTmp.CurSlectedRoomIndex = (sender as UserZoneItem).ItemIndex;
                    ProjectTmp.UserProjectTableTmp.isAddRows = true;

                    // Two columns, located through index fields the table exposes, are hidden in
                    // this mode.
                    ProjectTmp.UserProjectTableTmp.dgvTable.Columns[ProjectTmp.UserProjectTableTmp.intButtonCountIndex].Visible = false;
                    ProjectTmp.UserProjectTableTmp.dgvTable.Columns[ProjectTmp.UserProjectTableTmp.intPowerSizeIndex].Visible = false;
                    for (int i = 0; i < CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tmp = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[i];
                        string strModel = tmp.strModel;
                        string Description = tmp.strDescription;
                        if (strModel == null || strModel == "")
                        {
                            strModel = CsConst.mstrINIDefault.IniReadValue("public", "99315", "");
                            Description = "";
                        }
                        // Holds 27 values in the table's column order; besides the fields of the
                        // import row it carries the device name, control type, the device's stored
                        // zone, floor and room indexes, its properties and its panel key count.
                        string[] str = new string[]
                        {
                            "",
                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].strZoneName,
                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].strFloorName,
                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].strRoomName,
                            tmp.strDeviceType,
                            strModel,
                            Description,
                            tmp.SubnetID.ToString(),
                            tmp.DeviceID.ToString(),
                            tmp.Channel.ToString(),
                            tmp.strName,
                            tmp.DeviceType.ToString(),
                             tmp.CurDIndex.ToString(),
                            strModel,
                            Description,
                            "",
                            "0",
                            "0",
                            tmp.strControlType,
                            "0",
                            "",
                            "",
                            tmp.ZoneIndex.ToString(),
                            tmp.FloorIndex.ToString(),
                            tmp.RoomIndex.ToString(),
                            tmp.strProperties.ToString(),
                            tmp.bytPanelKeyCount.ToString()
                        };
                        ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Add(str);
                    }
                    ProjectTmp.UserProjectTableTmp.isAddRows = false;
                }
                else if (ProjectDetailTmp != null)
                {
                    // Same as the new-project branch, except that no columns are hidden.
                    ProjectDetailTmp.CurSlectedRoomIndex = (sender as UserZoneItem).ItemIndex;
                    ProjectDetailTmp.UserProjectTableTmp.isAddRows = true;
                    for (int i = 0; i < CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tmp = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList[i];
                        // Only devices whose control type is neither blank nor "N/A" get a row, so
                        // the table can show fewer rows than the room has devices; control types
                        // "Relay", " " and "N/A" yield one row.
                        if (tmp.strControlType.Trim() != "" && tmp.strControlType != "N/A")
                        {
                            string strModel = tmp.strModel;
                            string Description = tmp.strDescription;
                            if (strModel == null || strModel == "")
                            {
                                strModel = CsConst.mstrINIDefault.IniReadValue("public", "99315", "");
                                Description = "";
                            }
                            string[] str = new string[]
                            {
                                "",
                                CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].strZoneName,
                                CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].strFloorName,
                                CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].strRoomName,
                                tmp.strDeviceType,
                                strModel,
                                Description,
                                tmp.SubnetID.ToString(),
                                tmp.DeviceID.ToString(),
                                tmp.Channel.ToString(),
                                tmp.strName,
                                tmp.DeviceType.ToString(),
                                 tmp.CurDIndex.ToString(),
                                strModel,
                                Description,
                                "",
                                "0",
                                "0",
                                tmp.strControlType,
                                "0",
                                "",
                                "",
                                tmp.ZoneIndex.ToString(),
                                tmp.FloorIndex.ToString(),
                                tmp.RoomIndex.ToString(),
                               tmp.strProperties.ToString(),
                               tmp.bytPanelKeyCount.ToString()
                            };
                            ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Add(str);
                        }
                    }
                    ProjectDetailTmp.UserProjectTableTmp.isAddRows = false;
                }
                else if (UserChooseDeviceTmp != null)
                {
                    // The chooser's device panel is cleared and gets one UserDevice per device in
                    // the room, read from ZoneListTmp.
                    UserChooseDeviceTmp.pnlPro3.Controls.Clear();

                    for (int i = 0; i < ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tmp = ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList[i];
                        UserDevice tmpDel = new UserDevice(tmp.DeviceType, true, tmp.strDeviceType);
                        // Each device item reports its clicks to tmp_UserControlClick on this
                        // floor.
                        tmpDel.UserControlClick += tmp_UserControlClick;
                        UserChooseDeviceTmp.pnlPro3.Controls.Add(tmpDel);
                    }

                    // The chooser's size-changed handler is called directly with null arguments
                    // once all items are in, so it runs once over the full set.
                    UserChooseDeviceTmp.pnlPro3_SizeChanged(null, null);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Single-selects a device item in the chooser's pnlPro3 and shows its hint; outside
        /// device-chooser mode it does nothing.
        /// </summary>
        private void tmp_UserControlClick(object sender, EventArgs e)
        {
            try
            {
                if (UserChooseDeviceTmp != null)
                {
                    // The hint is cleared first, so a device type of 0 leaves it empty.
                    UserChooseDeviceTmp.lbSelectHint.Text = "";
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro3.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro3.Controls[i] is UserDevice)
                        {
                            (UserChooseDeviceTmp.pnlPro3.Controls[i] as UserDevice).isSelected = false;
                            (UserChooseDeviceTmp.pnlPro3.Controls[i] as UserDevice).setNormalColor();

                        }
                    }
                    (sender as UserDevice).isSelected = true;
                    (sender as UserDevice).setYellowColor();

                    // The chooser keeps the selected device type for its own use.
                    UserChooseDeviceTmp.CurrentSlectDeviceType = (sender as UserDevice).DeviceType;

                    if (UserChooseDeviceTmp.CurrentSlectDeviceType != 0)
                    {
                        // The hint is built from the first two entries of the returned array as
                        // "second(first)"; entries "A" and "B" give "B(A)".
                        string[] str1 = DeviceTypeList.GetDisplayInformationFromPublicModeGroup((sender as UserDevice).DeviceType);
                        string hintStr = "";
                        hintStr = str1[1] + "(" + str1[0] + ")";
                        UserChooseDeviceTmp.lbSelectHint.Text = hintStr;
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Moves the isSelected flag to this floor: clears it on every UserFloor in the panel the
        /// mode points to, then sets it here.
        /// </summary>
        private void SetSeleceted()
        {
            try
            {
                if (isJustShow)
                {
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            (pnlControl.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                else if (ProjectTmp != null)
                {
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                else if (UserChooseDeviceTmp != null)
                {
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }

                // Reached in every mode, including one with no host panel, so this floor ends up
                // selected even when no siblings were scanned; an exception in the loops above
                // skips it.
                isSelected = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }
        #endregion
    }
}
