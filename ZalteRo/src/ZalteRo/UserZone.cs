/*
 * Shows a collapsible zone list whose entries mirror CsConst.myZoneList, and fills a floor panel
 * with UserFloor controls for the selected zone. The constructor picks a host: a new-project form,
 * a project-detail form, an import view or a custom panel. The host decides which UserFloor
 * constructor AddNewFloor uses and whether the selected index is copied to a form. Adding,
 * renaming, removing and clicking zone items keep each item's ItemIndex equal to its position in
 * myZoneList and update the header button text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserZone : UserControl
    {
        /// <summary>
        /// Index into CsConst.myZoneList of the zone whose floors are shown; LoadList sets it to 0.
        /// </summary>
        public int CurSelectedZoneIndex { get; set; }

        FrmNewProject ProjectTmp;
        FrmProjectDetail ProjectDetailTmp;

        /// <summary>
        /// Panel that receives the UserFloor controls of the selected zone; every constructor
        /// except the parameterless one sets it, and the click, remove and AddNewFloor paths use
        /// it.
        /// </summary>
        Panel pnlFloor;

        /// <summary>
        /// isJustShow and isCustom steer the UserFloor constructor chosen in AddNewFloor; a
        /// non-null UserImportTmp takes precedence over both.
        /// </summary>
        bool isJustShow = false;
        bool isCustom = false;
        UserImport UserImportTmp;

        /// <summary>
        /// True after the hide button is toggled to its '&gt;' state, false in its 'V' state.
        /// </summary>
        public bool isExtend { get; set; }

        public UserZone()
        {
            InitializeComponent();
        }

        public UserZone(FrmProjectDetail temp,bool hideAdd)
        {
            InitializeComponent();
            ProjectDetailTmp = temp;

            pnlFloor = ProjectDetailTmp.pnlFloor2;

            // P2 holds the add-zone button; its Visible is set to the hideAdd argument as given.
            this.P2.Visible = hideAdd;
        }

        public UserZone(FrmNewProject temp)
        {
            InitializeComponent();
            ProjectTmp = temp;

            pnlFloor = ProjectTmp.pnlFloor2;
        }



        public UserZone(bool hideAdd, Panel temp2, UserImport temp3)
        {
            InitializeComponent();
            this.P2.Visible = hideAdd;
            pnlFloor = temp2;
            isJustShow = true;

            UserImportTmp = temp3;
        }

        public UserZone(bool hideAdd, Panel temp2)
        {
            InitializeComponent();
            this.P2.Visible = hideAdd;
            pnlFloor = temp2;
            isCustom = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {


            // The shared list may still be null before any zone exists, so it is created on
            // demand.
            if (CsConst.myZoneList == null) CsConst.myZoneList = new System.Collections.ObjectModel.ObservableCollection<ZoneProperty>();

            // The dialog returns its text through CsConst.mstrInputString; clearing it first makes
            // a cancelled or empty entry add nothing.
            CsConst.mstrInputString = "";
            string errMessage = CsConst.mstrINIDefault.IniReadValue("Public", "99332", "") ;
            string errTitle = CsConst.mstrINIDefault.IniReadValue("Public", "99331", "");
            FrmInputCardNum f = new FrmInputCardNum(errMessage, errTitle, true);
            f.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                ZoneProperty temp = new ZoneProperty();

                temp.strZoneName = CsConst.mstrInputString;

                temp.FloorList = new List<FloorInfo>();

                CsConst.myZoneList.Add(temp);

                int index = 0;
                // After Add the count is at least 1, so index is the new zone's position, e.g. 2
                // when two zones existed before.
                if (CsConst.myZoneList.Count > 0) index = CsConst.myZoneList.Count-1;

                AddNewZone(index);

                // The host's zone panel is sized to the two 40-pixel rows plus 45 pixels per item:
                // with 3 zones, 40 + 40 + 3 * 45 = 215.
                if (ProjectTmp != null) ProjectTmp.pnlZone.Height = P1.Height + P2.Height + P3.Controls.Count * 45;

                else if (ProjectDetailTmp != null) ProjectDetailTmp.pnlZone.Height = P1.Height + P2.Height + P3.Controls.Count * 45;

                // The first zone added is selected at once so its floors are shown.
                if(P3.Controls.Count == 1)
                {

                    temp_UserControlClick(P3.Controls[0], null);

                }


            }
        }

        /// <summary>
        /// Rebuilds the zone items from CsConst.myZoneList, selects zone 0 and loads its floors;
        /// any exception is only written to debug output.
        /// </summary>
        public void LoadList(Panel pnlControl)
        {
            try
            {
                if (ProjectTmp != null) ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();

                else if (ProjectDetailTmp != null) ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();




                // The header shows the no-selection text until a zone is selected below.
                lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99328", "");

                if (CsConst.myZoneList == null) CsConst.myZoneList = new System.Collections.ObjectModel.ObservableCollection<ZoneProperty>();

                P3.Controls.Clear();

                pnlControl.Controls.Clear();


                if (CsConst.myZoneList.Count > 0)
                {
                    for (int i = 0; i < CsConst.myZoneList.Count; i++)
                    {
                        AddNewZone(i);


                    }

                    if (ProjectTmp != null)
                    {
                        ProjectTmp.CurSelectedZoneIndex = 0;
                    }
                    else if (ProjectDetailTmp != null)
                    {
                        ProjectDetailTmp.CurSelectedZoneIndex = 0;
                    }

                    // The selection on the host form and here is set to zone 0 before floors are
                    // loaded, so the loops below read zone 0.
                    CurSelectedZoneIndex = 0;


                    lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99335", "") + CsConst.myZoneList[0].strZoneName;



                    for (int i = 0; i < P3.Controls.Count; i++)
                    {
                        // Finds the item named like zone 0; the break stops after the first match,
                        // so floors load once even if names repeat.
                        if (P3.Controls[i] is UserZoneItem && (P3.Controls[i] as UserZoneItem).lbName.Text == CsConst.myZoneList[0].strZoneName)
                        {
                            if (ProjectTmp != null)
                            {
                                for (int j = 0; j < CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList.Count; j++)
                                {
                                    AddNewFloor(j, ProjectTmp.CurSelectedZoneIndex);

                                }
                            }
                            else if (ProjectDetailTmp != null)
                            {
                                for (int j = 0; j < CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList.Count; j++)
                                {
                                    AddNewFloor(j, ProjectDetailTmp.CurSelectedZoneIndex);

                                }
                            }
                            else
                            {
                                for (int j = 0; j < CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Count; j++)
                                {
                                    AddNewFloor(j, CurSelectedZoneIndex);

                                }
                            }

                            // Each floor is inserted at index 0, so when pnlControl is the floor
                            // panel its last control is the first floor added; with a single floor
                            // no click is made.
                            if (pnlControl.Controls.Count > 1)
                            {
                                (pnlControl.Controls[pnlControl.Controls.Count - 1] as UserFloor).temp_UserControlClick((pnlControl.Controls[pnlControl.Controls.Count - 1] as UserFloor).FloorTmp, null);

                            }

                            break;

                        }
                    }


                }
            }
            catch(Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Adds an item for myZoneList[index]; ItemIndex ties the item to that entry and is
        /// renumbered when an earlier zone is removed.
        /// </summary>
        private void AddNewZone(int index)
        {
            try
            {
                UserZoneItem temp = new UserZoneItem();
                temp.TabIndex = index;
                temp.ItemIndex = index;
                temp.Dock = DockStyle.Top;
                temp.lbName.Text = CsConst.myZoneList[index].strZoneName;


                temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
                temp.UserControlTextChanged += new UserZoneItem.TextChangedEventHandler(temp_UserControlTextChanged);
                temp.UserControlRemove += new UserZoneItem.TextChangedEventHandler(temp_UserControlRemove);

                P3.Controls.Add(temp);
                // Inserting at index 0 under top docking shows items in the order added, first
                // zone on top.
                P3.Controls.SetChildIndex(temp, 0);

            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The selection follows the list after the zone at oldindex is removed: the removed zone's
        /// floors are cleared and later indexes shift down, here and on the host.
        /// </summary>
        private void FollowRemovedZone(int oldindex)
        {
            if (CurSelectedZoneIndex == oldindex)
            {
                pnlFloor.Controls.Clear();
                CurSelectedZoneIndex = 0;
            }
            else if (CurSelectedZoneIndex > oldindex)
            {
                CurSelectedZoneIndex = CurSelectedZoneIndex - 1;
            }

            if (ProjectTmp != null)
            {
                ProjectTmp.CurSelectedZoneIndex = CurSelectedZoneIndex;
            }
            else if (ProjectDetailTmp != null)
            {
                ProjectDetailTmp.CurSelectedZoneIndex = CurSelectedZoneIndex;
            }
        }

        void temp_UserControlRemove(object sender, EventArgs e)
        {
            // ItemIndex is read before removal; the list entry and the control are removed
            // together so positions stay aligned.
            int oldindex = (sender as UserZoneItem).ItemIndex;
            CsConst.myZoneList.RemoveAt((sender as UserZoneItem).ItemIndex);

            P3.Controls.Remove((sender as UserZoneItem));


            for (int i = 0; i < P3.Controls.Count; i++)
            {
                // The removed item is already gone from P3, so this lowers every later index by
                // one: removing zone 1 of 0..3 turns 2 and 3 into 1 and 2.
                if (P3.Controls[i] is UserZoneItem && (P3.Controls[i] as UserZoneItem).ItemIndex >= oldindex)
                {
                    (P3.Controls[i] as UserZoneItem).ItemIndex = (P3.Controls[i] as UserZoneItem).ItemIndex - 1;
                }
            }

            FollowRemovedZone(oldindex);

            // The header falls back to the no-selection text.
            lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99328", "");

            
        }


        void temp_UserControlTextChanged(object sender, EventArgs e)
        {
            // A rename is written straight back into the shared zone list at the item's index.
            CsConst.myZoneList[(sender as UserZoneItem).ItemIndex].strZoneName = (sender as UserZoneItem).lbName.Text;


            lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99335", "") + (sender as UserZoneItem).lbName.Text;
        }


        /// <summary>
        /// Public so btnAdd_Click and outside callers can select a zone; the sender must be a
        /// UserZoneItem.
        /// </summary>
        public void temp_UserControlClick(object sender, EventArgs e)
        {
            lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99335", "") + (sender as UserZoneItem).lbName.Text;


            // Set on this control and on whichever form host exists, so both agree on the selected
            // zone.
            CurSelectedZoneIndex = (sender as UserZoneItem).ItemIndex;



            if (ProjectTmp != null)
            {
                ProjectTmp.CurSelectedZoneIndex = (sender as UserZoneItem).ItemIndex;
            }
            else if (ProjectDetailTmp != null)
            {
                ProjectDetailTmp.CurSelectedZoneIndex = (sender as UserZoneItem).ItemIndex;
            }



            // Floors of the previously selected zone are removed before the new zone's floors are
            // added.
            pnlFloor.Controls.Clear();

            for (int i = 0; i < CsConst.myZoneList[(sender as UserZoneItem).ItemIndex].FloorList.Count; i++)
            {
                AddNewFloor(i, (sender as UserZoneItem).ItemIndex);

            }


            // As in LoadList, the last control is the first floor added, and it is clicked only
            // when there are two or more floors.
            if (pnlFloor.Controls.Count > 1)
            {
                (pnlFloor.Controls[pnlFloor.Controls.Count - 1] as UserFloor).temp_UserControlClick((pnlFloor.Controls[pnlFloor.Controls.Count - 1] as UserFloor).FloorTmp, null);
            }
        }

        /// <summary>
        /// Adds a UserFloor for floor position index to pnlFloor. The constructor depends on the
        /// host: import view first, then custom, then the new-project and project-detail forms,
        /// which receive no zone index. With none of these nothing is added.
        /// </summary>
        public void AddNewFloor(int index,int ZoneIndex)
        {

            UserFloor temp = null;


            if (UserImportTmp != null)
            {
                temp = new UserFloor(isJustShow, ZoneIndex, pnlFloor, UserImportTmp);
            }
            else if(isCustom)
            {
                temp = new UserFloor(true, ZoneIndex, pnlFloor);

            }
            else if (ProjectTmp != null)
            {
                temp = new UserFloor(ProjectTmp);
            }
            else if (ProjectDetailTmp != null)
            {
                temp = new UserFloor(ProjectDetailTmp);
            }


            if (temp != null)
            {

                temp.TabIndex = index;
                temp.ItemIndex = index;
                temp.Dock = DockStyle.Top;


                pnlFloor.Controls.Add(temp);
                pnlFloor.Controls.SetChildIndex(temp, 0);
            }


        }

     


        /// <summary>
        /// Tag starts as the string "0" from the designer and is later set to int 1 or 0;
        /// Convert.ToInt32 reads both. Each click flips between 'V' with isExtend false and '&gt;'
        /// with isExtend true.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(btnHide.Tag) == 0)
            {
                btnHide.Text = ">";
                btnHide.Tag = 1;
                isExtend = true;
            }
            else if (Convert.ToInt32(btnHide.Tag) == 1)
            {
                btnHide.Text = "V";
                btnHide.Tag = 0;
                isExtend = false;
            }

            // Hosts handle UserControlClick to react to the new isExtend state.
            if (UserControlClick != null) UserControlClick(this, new EventArgs());
        }



        public delegate void EventHandler(Object sender, EventArgs e);
        public event EventHandler UserControlClick;

        private void P2_VisibleChanged(object sender, EventArgs e)
        {
            // Height is the sum of the visible rows: at designer sizes 40 + 40 + 94 = 174, and
            // with P2 hidden 134.
            this.Height = P1.Height;

            if (P2.Visible) this.Height = this.Height + P2.Height;
            if (P3.Visible) this.Height = this.Height + P3.Height;
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackColor = this.BackColor;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).BackColor = Color.LightBlue;
        }

        private void lbCurZone_MouseLeave(object sender, EventArgs e)
        {

            // The header and hide buttons are recoloured together so the row highlights as one.
            lbCurZone.BackColor = this.BackColor;
            btnHide.BackColor = this.BackColor;
        }

        private void lbCurZone_MouseMove(object sender, MouseEventArgs e)
        {
            lbCurZone.BackColor = Color.LightBlue;
            btnHide.BackColor = Color.LightBlue;

        }

        private void lbCurZone_Click(object sender, EventArgs e)
        {
            btnHide_Click(null, null);
        }

        /// <summary>
        /// Only toggles from the collapsed 'V' state, so calling it again leaves the list extended.
        /// </summary>
        public void ShowAddZone()
        {
            if (btnHide.Text == "V")
            {
                btnHide_Click(null, null);
            }
        }

        /// <summary>
        /// Matching the flat-style hover and press colours to the current back colour lets the
        /// LightBlue highlight set by the mouse handlers show instead of the button's own colours.
        /// </summary>
        private void lbCurZone_BackColorChanged(object sender, EventArgs e)
        {
            (sender as Button).FlatAppearance.MouseOverBackColor = (sender as Button).BackColor;
            (sender as Button).FlatAppearance.MouseDownBackColor = (sender as Button).BackColor;
        }

        /// <summary>
        /// Deletes zone items marked isClicked, after a warning when there are no items or none is
        /// marked.
        /// </summary>
        private void deleteSelectedZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(P3.Controls.Count==0)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99317", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            bool IsSel = false;

            for (int i = 0; i < P3.Controls.Count; i++)
            {
                if (P3.Controls[i] is UserZoneItem)
                {
                    if((P3.Controls[i] as UserZoneItem).isClicked)
                    {
                        IsSel = true;
                        break;
                    }
                }
            }

            if (!IsSel)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99318", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            for (int i = 0; i < P3.Controls.Count; i++)
            {
                if (P3.Controls[i] is UserZoneItem)
                {
                    if ((P3.Controls[i] as UserZoneItem).isClicked)
                    {

                        // Same removal, renumbering and selection update as
                        // temp_UserControlRemove, applied to each marked item the loop reaches.
                        int oldindex = (P3.Controls[i] as UserZoneItem).ItemIndex;
                        CsConst.myZoneList.RemoveAt((P3.Controls[i] as UserZoneItem).ItemIndex);

                        P3.Controls.Remove((P3.Controls[i] as UserZoneItem));


                        for (int j = 0; j < P3.Controls.Count; j++)
                        {
                            if (P3.Controls[j] is UserZoneItem && (P3.Controls[j] as UserZoneItem).ItemIndex >= oldindex)
                            {
                                (P3.Controls[j] as UserZoneItem).ItemIndex = (P3.Controls[j] as UserZoneItem).ItemIndex - 1;
                            }
                        }

                        FollowRemovedZone(oldindex);

                        lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99328", "");


                       
                    }
                }
            }




        }

    }
}
