/*
 * A row control that shows a zone number and its remark, and works in one of three modes chosen by
 * the constructor. In the first mode it is bound to a GloableScen and shows an edit button. In the
 * second it is a selectable row that feeds per-zone controls into a shared Panel. In the third it
 * feeds rows into a DataGridView. Clicking any part of a row highlights it and resets its siblings
 * in the same parent. Checking the box adds remark or scene entries and inserts a matching control
 * or grid row in zone order, unchecking removes them, and typing a remark carries the text into
 * the label, the stored entries and the mirrored control or row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserZoneID : UserControl
    {
        /// <summary>
        /// Inside this class this nested delegate hides System.EventHandler, which is why the
        /// designer file names System.EventHandler in full.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after this row has been marked selected, either by a click on any child control
        /// or by the edit button.
        /// </summary>
        public event EventHandler UserControlClick;

        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised at the end of a remark edit, after the stores and the mirrored panel control or
        /// grid row were updated; not raised while isSet is true.
        /// </summary>
        public event TextChangedEventHandler UserControlTextChanged;

        /// <summary>
        /// GloableScenTmp is set only by the bound constructor, PanelTmp by the panel constructor,
        /// and DataGridViewTmp plus GloableScenTmp2 by the grid constructor; which of these is
        /// non-null selects the branch taken in the text and checkbox handlers, with PanelTmp
        /// tested first.
        /// </summary>
        GloableScen GloableScenTmp;
        GloableScen GloableScenTmp2;
        Panel PanelTmp;
        DataGridView DataGridViewTmp;

        /// <summary>
        /// Together with ZoneID these form the key used to find ZoneRemarkList and GloableSceneList
        /// entries for this device.
        /// </summary>
        byte SubnetID;
        byte DeviceID;
        Int32 DeviceType;

        private byte _ZoneID = 0;
        /// <summary>
        /// The setter also writes the number into lbNum, so the shown number stays in step with the
        /// stored one.
        /// </summary>
        public byte ZoneID
        {
            get { return _ZoneID; }
            set
            {
                _ZoneID = value;
                lbNum.Text = _ZoneID.ToString();
            }
        }
        /// <summary>
        /// Read from the label rather than the text box; the text handler copies every typed change
        /// into the label, and the value is trimmed.
        /// </summary>
        public String strZoneRemark
        {
            get { return lbName.Text.Trim(); }
        }

        /// <summary>
        /// True while this row is selected, which stops the hover handlers from changing its
        /// colour; public so that sibling rows can reset it.
        /// </summary>
        public Boolean isClicked = false;
        /// <summary>
        /// While true, a remark change only updates the label and does not write back to any store.
        /// </summary>
        Boolean isSet = false;
        /// <summary>
        /// Clears bit 0x02000000 (WS_CLIPCHILDREN) from the window style, so child controls are not
        /// clipped out when this control paints its background.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000;
                return cp;
            }
        }
        public UserZoneID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The remark list must already hold an entry for this subnet, device and zone, because the
        /// first match is dereferenced directly to fill the label.
        /// </summary>
        public UserZoneID(GloableScen temp, Byte bytsubnetid, Byte bytdeviceid, Int32 devicetype, Boolean isShowEdit)
        {
            InitializeComponent();
            GloableScenTmp = temp;

            ZoneID = GloableScenTmp.ZoneID;
            SubnetID = bytsubnetid;
            DeviceID = bytdeviceid;
            DeviceType = devicetype;

            // The edit column is shown only in this mode, and its visibility later decides whether
            // the remark box hides on leave or on sibling clicks.
            P3.Visible = isShowEdit;

            isSet = true;
            lbName.Text = GloableScenTmp.myZoneRemarkList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.ZoneID == ZoneID).FirstOrDefault().ZoneRemark;
            isSet = false;
        }

        /// <summary>
        /// Panel mode: the remark box is visible for typing, the checkbox column follows
        /// isShowCheck, and checking creates a bound UserZoneID inside temp.
        /// </summary>
        public UserZoneID(Byte zoneid, Boolean isShowCheck, Panel temp, Byte bytsubnetid, Byte bytdeviceid, Int32 devicetype)
        {
            InitializeComponent();
            ZoneID = zoneid;
            txtRemark.Text = "";
            txtRemark.Visible = true;
            P5.Visible = isShowCheck;
            PanelTmp = temp;

            SubnetID = bytsubnetid;
            DeviceID = bytdeviceid;
            DeviceType = devicetype;
        }

        /// <summary>
        /// Grid mode: temp holds one row per zone, with the zone number in column 0 and the remark
        /// in column 1; temp2 receives the scene entries.
        /// </summary>
        public UserZoneID(Byte zoneid, Boolean isShowCheck, DataGridView temp, GloableScen temp2, Byte bytsubnetid, Byte bytdeviceid, Int32 devicetype)
        {
            InitializeComponent();
            ZoneID = zoneid;
            txtRemark.Text = "";
            txtRemark.Visible = true;
            P5.Visible = isShowCheck;
            DataGridViewTmp = temp;
            GloableScenTmp2 = temp2;

            SubnetID = bytsubnetid;
            DeviceID = bytdeviceid;
            DeviceType = devicetype;
        }

        /// <summary>
        /// Hover colour, applied by the MouseMove handler while the row is not selected.
        /// </summary>
        public void setGoldenrodYellowColor()
        {
            this.BackColor = Color.LightBlue;
        }
        public void setYellowColor()
        {
            // Selected colour, applied by UseControlClickStatus.
            this.BackColor = System.Drawing.SystemColors.Highlight;
        }
        public void setNormalColor()
        {
            this.BackColor = Color.White;
        }

        private void UserZoneID_Load(object sender, EventArgs e)
        {

        }

        private void lbNum_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isClicked)
                setGoldenrodYellowColor();
        }

        private void lbNum_MouseLeave(object sender, EventArgs e)
        {
            if (!isClicked)
                setNormalColor();
        }

        /// <summary>
        /// Shared click handler for the number, name, panels, remark box and checkbox, so clicking
        /// anywhere in the row selects it.
        /// </summary>
        private void lbNum_Click(object sender, EventArgs e)
        {
            UseControlClickStatus();
            if (UserControlClick != null)
                UserControlClick(this, new EventArgs());
        }

        /// <summary>
        /// Resets every UserZoneID under the same parent, hiding the remark box only on rows that
        /// show the edit column, then marks this one selected; any exception is swallowed.
        /// </summary>
        public void UseControlClickStatus()
        {
            try
            {
                if (this.Parent != null)
                {
                    for (int i = 0; i < this.Parent.Controls.Count; i++)
                    {
                        if (this.Parent.Controls[i] is UserZoneID)
                        {
                            if ((this.Parent.Controls[i] as UserZoneID).P3.Visible)
                            {
                                (this.Parent.Controls[i] as UserZoneID).txtRemark.Visible = false;
                            }
                            (this.Parent.Controls[i] as UserZoneID).isClicked = false;
                            (this.Parent.Controls[i] as UserZoneID).setNormalColor();
                        }
                    }
                }
                // This must follow the loop, because the loop also visits and resets this control.
                setYellowColor();
                isClicked = true;
            }
            catch
            {

            }
        }



        /// <summary>
        /// Keeps the label in step with the remark box and, unless isSet is true, pushes the text
        /// into the bound stores and the mirrored control or grid row.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lbName.Text = txtRemark.Text;

                if (isSet)
                    return;

                // In bound mode the matching remark entry must exist, since it is dereferenced
                // without a check.
                if (GloableScenTmp != null)
                    GloableScenTmp.myZoneRemarkList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.ZoneID == ZoneID).FirstOrDefault().ZoneRemark = txtRemark.Text;

                // Typing auto-checks the row, which runs chbSelect_CheckedChanged first, so the
                // panel control or grid row exists before the mirroring below looks for it.
                if (!chbSelect.Checked)
                    chbSelect.Checked = true;

                // The first panel control with the same ZoneID receives the text; setting its text
                // runs its own handler, which updates the remark entry it is bound to.
                if (PanelTmp != null)
                {
                    for (int i = 0; i < PanelTmp.Controls.Count; i++)
                    {
                        if ((PanelTmp.Controls[i]) is UserZoneID && ((PanelTmp.Controls[i]) as UserZoneID).ZoneID == ZoneID)
                        {
                            ((PanelTmp.Controls[i]) as UserZoneID).txtRemark.Text = txtRemark.Text;
                            break;
                        }
                    }
                }
                else if (DataGridViewTmp != null)
                {
                    if (GloableScenTmp2 != null)
                    {
                        // Scene entries are matched by SceneID against this control's ZoneID, and
                        // the update is skipped if no entry exists.
                        GloableSceneList entry = GloableScenTmp2.myGloableSceneList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == ZoneID).FirstOrDefault();
                        if (entry != null)
                            entry.SceneRemark = strZoneRemark;
                    }
                    for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                    {
                        // Column 0 holds the zone number as text; only the first matching row has
                        // its column 1 updated.
                        if (Convert.ToInt32(DataGridViewTmp.Rows[i].Cells[0].Value.ToString()) == ZoneID)
                        {
                            DataGridViewTmp.Rows[i].Cells[1].Value = txtRemark.Text;
                            break;
                        }
                    }
                }
                if (UserControlTextChanged != null)
                    UserControlTextChanged(this, new EventArgs());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Selects this row, then opens the remark box seeded with the current label text and gives
        /// it focus; txtRemark_Leave hides it again because the edit column is visible.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                UseControlClickStatus();
                if (UserControlClick != null)
                    UserControlClick(this, new EventArgs());
                txtRemark.Visible = true;
                txtRemark.Text = lbName.Text;
                txtRemark.Focus();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds or removes this zone's entries and its panel control or grid row. Exceptions are
        /// caught and written only to debug output.
        /// </summary>
        private void chbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (PanelTmp != null)
                {
                    if (chbSelect.Checked)
                    {
                        Boolean isNew = false;
                        GloableScen tmp = null;
                        // The GloableScen for this zone is looked up in the global list; if none
                        // exists, a new one is created and flagged so it can be seeded and added.
                        if (CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).Count() > 0)
                        {
                            tmp = CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault();

                        }
                        else
                        {
                            tmp = new GloableScen();
                            isNew = true;

                        }
                        // A new group gets this device's remark entry and is appended to the
                        // global list; an existing group gets the entry only when it has none for
                        // this subnet, device and zone.
                        if (isNew)
                        {
                            tmp.ZoneID = ZoneID;
                            ZoneRemarkList myremark = new ZoneRemarkList();
                            myremark.SubnetID = SubnetID;
                            myremark.DeviceID = DeviceID;
                            myremark.DeviceType = DeviceType;

                            myremark.ZoneID = ZoneID;
                            myremark.ZoneRemark = txtRemark.Text;
                            tmp.myZoneRemarkList.Add(myremark);

                            CsConst.myGloableScene.Add(tmp);
                        }
                        else
                        {
                            if (tmp.myZoneRemarkList.Where(P => P.ZoneID == ZoneID && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() <= 0)
                            {
                                ZoneRemarkList myremark = new ZoneRemarkList();
                                myremark.SubnetID = SubnetID;
                                myremark.DeviceID = DeviceID;
                                myremark.DeviceType = DeviceType;

                                myremark.ZoneID = ZoneID;
                                myremark.ZoneRemark = txtRemark.Text;
                                tmp.myZoneRemarkList.Add(myremark);
                            }
                        }

                        // The new control is bound to the group with its edit button shown, so its
                        // remark lookup finds the entry added above.
                        UserZoneID myzoneid = new UserZoneID(tmp, SubnetID, DeviceID, DeviceType, true);
                        myzoneid.Dock = DockStyle.Top;
                        PanelTmp.Controls.Add(myzoneid);


                        // The zone numbers of all panel controls, the new one included, are
                        // gathered, and the new control takes the child index of the control with
                        // the largest zone below this one. For example, with zones 2 and 7 present
                        // and 5 added, it takes zone 2's index. If no smaller zone exists it goes
                        // to index 0.
                        Int32 tmpnum = 0;
                        List<Byte> tmpzoneid = new List<Byte>();
                        for (int i = 0; i < PanelTmp.Controls.Count; i++)
                        {
                            if (PanelTmp.Controls[i] is UserZoneID)
                            {
                                tmpzoneid.Add((PanelTmp.Controls[i] as UserZoneID).ZoneID);
                            }
                        }
                        if (tmpzoneid.Count > 0)
                        {
                            Byte tmpzoneidpublic = 0;
                            if (tmpzoneid.Where(P => P < ZoneID).Count() > 0)
                                tmpzoneidpublic = tmpzoneid.Where(P => P < ZoneID).ToList().Max();


                            for (int i = 0; i < PanelTmp.Controls.Count; i++)
                            {
                                if (PanelTmp.Controls[i] is UserZoneID && (PanelTmp.Controls[i] as UserZoneID).ZoneID == tmpzoneidpublic)
                                {
                                    tmpnum = PanelTmp.Controls.GetChildIndex(PanelTmp.Controls[i]);
                                    break;
                                }
                            }
                        }
                        PanelTmp.Controls.SetChildIndex(myzoneid, tmpnum);


                        tmpzoneid = null;
                    }
                    else
                    {
                        // Unchecking removes this device's remark entry but keeps the group in the
                        // global list, then removes and disposes the first panel control with this
                        // ZoneID.
                        if (CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).Count() > 0)
                        {
                            GloableScen tmp = CsConst.myGloableScene.Where(P => P.ZoneID == ZoneID).FirstOrDefault();
                            if (tmp.myZoneRemarkList.Where(P => P.ZoneID == ZoneID && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                            {
                                tmp.myZoneRemarkList.Remove(tmp.myZoneRemarkList.Where(P => P.ZoneID == ZoneID && P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault());
                            }
                        }
                        for (int i = 0; i < PanelTmp.Controls.Count; i++)
                        {
                            if ((PanelTmp.Controls[i]) is UserZoneID && ((PanelTmp.Controls[i]) as UserZoneID).ZoneID == ZoneID)
                            {
                                Control tmp = PanelTmp.Controls[i];
                                PanelTmp.Controls.Remove(tmp);
                                tmp.Dispose();
                                break;
                            }
                        }
                    }
                }
                else if (DataGridViewTmp != null)
                {
                    if (chbSelect.Checked)
                    {
                        // The new entry takes its ZoneID from the bound group and its SceneID from
                        // this control's zone number.
                        GloableSceneList tmp = new GloableSceneList();
                        tmp.SubnetID = SubnetID;
                        tmp.DeviceID = DeviceID;
                        tmp.DeviceType = DeviceType;
                        tmp.ZoneID = GloableScenTmp2.ZoneID;
                        tmp.SceneID = ZoneID;
                        tmp.SceneRemark = strZoneRemark;

                        GloableScenTmp2.myGloableSceneList.Add(tmp);

                        // The new row goes just after the row holding the largest zone below this
                        // one: for rows 1, 4 and 9, adding 6 finds 4 at row 1, so tmpnum is 2 and
                        // the row lands between 4 and 9. If no smaller zone exists, it goes to row
                        // 0.
                        Int32 tmpnum = 0;

                        List<Byte> tmpzoneid = new List<Byte>();
                        for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                        {
                            // Convert.ToByte throws on non-numeric text or values above 255; the
                            // outer catch ends the whole handler in that case.
                            tmpzoneid.Add(Convert.ToByte(DataGridViewTmp[0, i].Value.ToString()));
                        }

                        if (tmpzoneid.Count > 0)
                        {
                            Byte tmpzoneidpublic = 0;
                            if (tmpzoneid.Where(P => P < ZoneID).Count() > 0)
                                tmpzoneidpublic = tmpzoneid.Where(P => P < ZoneID).ToList().Max();

                            for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                            {
                                if (Convert.ToByte(DataGridViewTmp[0, i].Value.ToString()) == tmpzoneidpublic)
                                {
                                    tmpnum = i + 1;
                                    break;
                                }
                            }
                        }

                        // The row holds the zone number, the trimmed remark and the new entry's
                        // two time strings, matching the grid's column order.
                        Object[] row = { ZoneID.ToString(), strZoneRemark, tmp.strSceneruntime, tmp.strDALITime };
                        DataGridViewTmp.Rows.Insert(tmpnum, row);
                    }
                    else
                    {

                        // Removes the first matching scene entry, then removes the first row whose
                        // column-0 number is at least ZoneID.
                        if (GloableScenTmp2.myGloableSceneList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == ZoneID).Count() > 0)
                        {
                            GloableScenTmp2.myGloableSceneList.Remove(GloableScenTmp2.myGloableSceneList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == ZoneID).FirstOrDefault());
                        }
                        for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                        {
                            if (Convert.ToByte(DataGridViewTmp[0, i].Value.ToString()) >= ZoneID)
                            {
                                DataGridViewTmp.Rows.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output, so the checkbox state can disagree
                // with the stores after an exception.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Only rows with the edit column hide the remark box on leave, which shows the label
        /// again; in the other modes the box stays visible for typing.
        /// </summary>
        private void txtRemark_Leave(object sender, EventArgs e)
        {
            if (P3.Visible)
                txtRemark.Visible = false;
        }
    }
}
