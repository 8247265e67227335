/*
 * Edits the date part of a rule held in a UIDInfo, using a type list plus four detail panels:
 * weekday boxes, day of month, month and day, and calendar pickers. On load it fills every list,
 * then setControlValue reads the rule's type, weekday array and slash-separated date text into the
 * controls. After that, each user change goes through cbType_SelectedIndexChanged, setDate or
 * chbList_SelectedIndexChanged, which rebuild the matching field and set isSave. All handlers
 * share the isLoad and isSet flags, which stop writes while the code itself is changing controls.
 * The control's height follows the panels that are visible.
 */
using static ZalteRo.AdvanceGateway;
using static ZalteRo.GateWay;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// This panel edits the date rule of a UIDInfo. It shows one detail panel per date type and
    /// writes each change back at once, flagging the rule with isSave.
    /// </summary>
    public class UserTime3 : UserControl
    {
        /// <summary>
        /// The rule being edited. Every write path checks it for null, so a control built without a
        /// UIDInfo shows its lists but never stores anything.
        /// </summary>
        private UIDInfo myLogicUID;
        /// <summary>
        /// When set, it only makes setControlValue select the first type; nothing is written into
        /// it.
        /// </summary>
        public LogicObject myLogicObject;
        private Panel P1;
        private ComboBox cbType;
        private Label lb1;
        private Panel P2;
        private CheckedListBox chbList;
        private Panel P3;
        private ComboBox cbM;
        private Label lb2;
        private ComboBox cbM1;
        private Label lb4;
        private ComboBox cbM2;
        private Label lb3;
        private Panel P4;
        private Label lb10;
        private ComboBox cbY4;
        private Label lb9;
        private ComboBox cbY3;
        private Label lb8;
        private ComboBox cbY2;
        private Label lb7;
        private ComboBox cbY1;
        private ComboBox cbY;
        private Label lb6;
        private Panel P5;
        private ComboBox cbD;
        private Label lb11;
        private DateTimePicker date2;
        private Label lb12;
        private DateTimePicker date1;

        /// <summary>
        /// True only while UserTime3_Load clears and refills the lists.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Set only by the int constructor and not read elsewhere in this class.
        /// </summary>
        private int RowIndex = 0;
        /// <summary>
        /// True while setControlValue or a date picker handler is assigning values, so the change
        /// events those assignments raise do not save.
        /// </summary>
        private bool isSet = false;
        private IContainer components = null;

        /// <summary>
        /// Leaves both targets null, so the panel works only as a display.
        /// </summary>
        public UserTime3()
        {
            InitializeComponent();
        }
        public UserTime3(int rowindex)
        {
            InitializeComponent();
            RowIndex = rowindex;
        }
        /// <summary>
        /// The usual constructor for editing. The rule is read when Load fires, not here.
        /// </summary>
        public UserTime3(UIDInfo temp)
        {
            InitializeComponent();
            myLogicUID = temp;
        }
        public UserTime3(LogicObject temp)
        {
            InitializeComponent();
            myLogicObject = temp;
        }

        private void UserTime3_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // isLoad blocks the change handlers from saving while the lists are cleared and
            // refilled. setControlValue must run only after it is reset.
            isLoad = true;
            // The lists are cleared first so that each one holds exactly the items added below.
            this.cbM.Items.Clear();
            this.cbY.Items.Clear();
            this.cbD.Items.Clear();

            this.cbM1.Items.Clear();
            this.cbM2.Items.Clear();
            this.cbY1.Items.Clear();
            this.cbY2.Items.Clear();
            this.cbY3.Items.Clear();
            this.cbY4.Items.Clear();

            // The three mode lists get the same two texts, from the INI keys with suffix 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                this.cbM.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i, ""));
                this.cbY.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i, ""));
                this.cbD.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i, ""));
            }
            // Month lists hold "1" to "12", so IndexOf("3") returns 2, the index of March.
            for (int i = 1; i <= 12; i++)
            {
                this.cbY1.Items.Add(i.ToString());
                this.cbY3.Items.Add(i.ToString());
            }
            // Day lists hold "1" to "31" for every month; the lists themselves do not stop a day
            // like 31 in a 30-day month.
            for (int i = 1; i <= 31; i++)
            {
                this.cbM1.Items.Add(i.ToString());
                this.cbM2.Items.Add(i.ToString());
                this.cbY2.Items.Add(i.ToString());
                this.cbY4.Items.Add(i.ToString());
            }


            // The five type texts come from the INI keys with suffix 0 to 4, in the order the
            // DateType cast expects.
            this.cbType.Items.Clear();
            for (int i = 0; i < 5; i++)
            {
                this.cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0314" + i, ""));
            }

            this.chbList.Items.Clear();
            // Items are added in two-column order, so the key suffix is the weekday number that
            // gets stored, not the item index.
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00750", ""));//星期日
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00754", ""));
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00751", ""));//星期1
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00755", ""));
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00752", ""));//星期2
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00756", ""));
            this.chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00753", ""));//星期3

            this.isLoad = false;
            // This is the only place the stored rule is read into the controls; after it, the
            // controls only write.
            this.setControlValue();
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows no detail panel, 1 shows days of the month, 2 shows month and day, 3
            // shows weekdays and 4 shows the date pickers.
            if (this.cbType.SelectedIndex==0)
            {
                this.P2.Visible = false;
                this.P3.Visible = false;
                this.P4.Visible = false;
                this.P5.Visible = false;
            }
            else if(this.cbType.SelectedIndex==1)
            {
                this.P2.Visible = false;
                this.P3.Visible = true;
                this.P4.Visible = false;
                this.P5.Visible = false;
            }
            else if (this.cbType.SelectedIndex == 2)
            {
                this.P2.Visible = false;
                this.P3.Visible = false;
                this.P4.Visible = true;
                this.P5.Visible = false;
            }
            else if (this.cbType.SelectedIndex == 3)
            {
                this.P2.Visible = true;
                this.P3.Visible = false;
                this.P4.Visible = false;
                this.P5.Visible = false;
            }
            else if (this.cbType.SelectedIndex == 4)
            {
                this.P2.Visible = false;
                this.P3.Visible = false;
                this.P4.Visible = false;
                this.P5.Visible = true;
            }

            // The write-back runs only for a user change, never during load or while
            // setControlValue fills the controls.
            if(!this.isSet)
            {
                if(!isLoad)
                {
                    // The message comes before the type is stored, and it does not stop the save.
                    this.checkTimeList();
                    // The cast relies on the five cbType entries being in the same order as the
                    // DateType members.
                    string temp = ((DateType)cbType.SelectedIndex).ToString();
                    // With a LogicObject target, only the panel visibility changes.
                    if(this.myLogicUID!=null)
                    {
                        // A rule without a date object gets one here so that the type can be
                        // stored.
                        if(this.myLogicUID.date==null) this.myLogicUID.date=new mydate();
                        this.myLogicUID.date.type = temp;
                        this.myLogicUID.isSave = true;
                    }
                }
            }
        }
        /// <summary>
        /// Shared by both write paths, so the warning appears on every saving change, not just type
        /// changes.
        /// </summary>
        private void checkTimeList()
        {
            if (this.myLogicUID != null)
            {
                // The warning shows on every user change while the rule has no times, not just
                // once.
                if (this.myLogicUID.time.Count == 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99303", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
        }
        private void chbList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            
        }
        /// <summary>
        /// Fills every panel from myLogicUID. It sets cbType first, so the panel visibility is
        /// settled before the Visible checks below read it.
        /// </summary>
        private void setControlValue()
        {
            try
            {
                // While isSet is true, the SelectedIndexChanged handlers fired by the assignments
                // below only move panels and do not write back into the rule.
                this.isSet = true;
                if (this.myLogicUID != null && this.myLogicUID.date!=null)
                {
                    // A missing type is stored as every_day before it is looked up.
                    if (this.myLogicUID.date.type == null) myLogicUID.date.type = DateType.every_day.ToString();
                    // The type name is turned back into an index with GetEnumValue, the reverse of
                    // the cast used when saving.
                    int selindex = RENVETOSysPF.GetEnumValue(typeof(DateType), this.myLogicUID.date.type);
                    // The index is checked against the list so that a type name out of range
                    // leaves the selection unchanged.
                    if(selindex < this.cbType.Items.Count) this.cbType.SelectedIndex = selindex;

                    // A null or empty week array leaves the boxes as they are, instead of clearing
                    // them.
                    if (myLogicUID.date.week!=null && myLogicUID.date.week.Length>0)
                    {
                        // Weekday number to list item: 0→0, 1→2, 2→4, 3→6, 4→1, 5→3, 6→5. This
                        // must mirror the mapping in chbList_SelectedIndexChanged, or saved days
                        // come back ticked on the wrong boxes.
                        if (this.myLogicUID.date.week.Contains(0)) this.chbList.SetItemChecked(0, true);
                        else this.chbList.SetItemChecked(0, false);
                        if (this.myLogicUID.date.week.Contains(1)) this.chbList.SetItemChecked(2, true);
                        else this.chbList.SetItemChecked(2, false);
                        if (this.myLogicUID.date.week.Contains(2)) this.chbList.SetItemChecked(4, true);
                        else this.chbList.SetItemChecked(4, false);
                        if (this.myLogicUID.date.week.Contains(3)) this.chbList.SetItemChecked(6, true);
                        else this.chbList.SetItemChecked(6, false);
                        if (this.myLogicUID.date.week.Contains(4)) this.chbList.SetItemChecked(1, true);
                        else this.chbList.SetItemChecked(1, false);
                        if (this.myLogicUID.date.week.Contains(5)) this.chbList.SetItemChecked(3, true);
                        else this.chbList.SetItemChecked(3, false);
                        if (this.myLogicUID.date.week.Contains(6)) this.chbList.SetItemChecked(5, true);
                        else this.chbList.SetItemChecked(5, false);
                    }

                    // With no stored date, the range defaults to today through today. The format
                    // is year/month/day with no zero padding, and a '-' between the two ends.
                    if(this.myLogicUID.date.date==null) this.myLogicUID.date.date= DateTime.Now.Year+"/"+ DateTime.Now.Month+"/"+ DateTime.Now.Day+"-" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day;
                    // This check always passes, because the line above has just filled an empty
                    // value.
                    if (this.myLogicUID.date.date != null)
                    {
                        // A value without '-' is a single day, so both ends take the same text.
                        string temp = this.myLogicUID.date.date;
                        string datetemp1 = "";
                        string datetemp2 = "";
                        if (temp.Contains("-"))
                        {
                            datetemp1 = temp.Split('-')[0];
                            datetemp2 = temp.Split('-')[1];
                            // Both branches pick index 1 for the three hidden mode lists, so the
                            // range layout is used even for a single-day value. Their change
                            // handlers show the end controls and call setDate, which returns at
                            // once under isSet.
                            this.cbD.SelectedIndex = 1;
                            this.cbM.SelectedIndex = 1;
                            this.cbY.SelectedIndex = 1;
                        }
                        else
                        {
                            this.cbD.SelectedIndex = 1;
                            this.cbM.SelectedIndex = 1;
                            this.cbY.SelectedIndex = 1;
                            datetemp1 = temp;
                            datetemp2 = temp;
                        }
                        // Day lists hold "1".."31" without padding, so IndexOf on the unpadded day
                        // text finds index day-1. An unmatched text gives -1, which falls back to
                        // the first day.
                        this.cbM1.SelectedIndex = this.cbM1.Items.IndexOf(datetemp1.Split('/')[2]);
                        // Text with fewer than three '/' parts makes Split(...)[2] throw, and the
                        // catch below ends the fill early.
                        if (this.cbM1.SelectedIndex<0) this.cbM1.SelectedIndex = 0;
                        // Visible reads false while this control or any parent is hidden, so which
                        // branch runs depends on the panel shown at that moment.
                        if(this.cbM2.Visible)
                        {
                            this.cbM2.SelectedIndex = this.cbM2.Items.IndexOf(datetemp2.Split('/')[2]);
                            // This keeps the end day from coming before the start day.
                            if (this.cbM2.SelectedIndex < this.cbM1.SelectedIndex) this.cbM2.SelectedIndex = this.cbM1.SelectedIndex;
                        }
                        else
                        {
                            // With the end list hidden, the end day copies the start day. A stored
                            // "x/y/5-x/y/9" then loads as 5 to 5.
                            this.cbM2.SelectedIndex = this.cbM1.SelectedIndex;
                        }

                        // Part [1] is the month and part [2] is the day. An unmatched part falls
                        // back to the first item.
                        this.cbY1.SelectedIndex = this.cbY1.Items.IndexOf(datetemp1.Split('/')[1]);
                        if(this.cbY1.SelectedIndex<0) this.cbY1.SelectedIndex = 0;
                        this.cbY2.SelectedIndex = this.cbY2.Items.IndexOf(datetemp1.Split('/')[2]);
                        if (this.cbY2.SelectedIndex < 0) this.cbY2.SelectedIndex = 0;
                        if (this.cbY3.Visible)
                        {
                            // There is no fallback here; an unmatched month gives -1 and leaves
                            // the list with nothing selected.
                            this.cbY3.SelectedIndex = this.cbY3.Items.IndexOf(datetemp2.Split('/')[1]);
                        }
                        else
                        {
                            // A hidden end month or day is reset to the first item, "1".
                            this.cbY3.SelectedIndex = 0;
                        }
                        if (this.cbY4.Visible)
                        {
                            this.cbY4.SelectedIndex = this.cbY4.Items.IndexOf(datetemp2.Split('/')[2]);
                        }
                        else
                        {
                            this.cbY4.SelectedIndex = 0;
                        }

                        // The year is taken between 0 and ushort.MaxValue, the month between 1 and
                        // 12 and the day between 1 and 31 before the DateTime is built.
                        this.date1.Value = new DateTime(Convert.ToInt32(HDLPF.IsNumStringMode(datetemp1.Split('/')[0], 0, ushort.MaxValue)), Convert.ToInt32(HDLPF.IsNumStringMode(datetemp1.Split('/')[1], 1, 12)), Convert.ToInt32(HDLPF.IsNumStringMode(datetemp1.Split('/')[2], 1, 31)));
                        // If the three numbers do not make a real date, for example day 31 with
                        // month 4, the DateTime constructor throws and the catch below skips the
                        // rest.
                        if (this.date2.Visible)
                        {
                            // date2 is filled only while it is shown; otherwise it keeps its
                            // previous value.
                            this.date2.Value=new DateTime(Convert.ToInt32(HDLPF.IsNumStringMode(datetemp2.Split('/')[0], 0, ushort.MaxValue)), Convert.ToInt32(HDLPF.IsNumStringMode(datetemp2.Split('/')[1], 1, 12)), Convert.ToInt32(HDLPF.IsNumStringMode(datetemp2.Split('/')[2], 1, 31)));
                        }
                    }
                }

                // Each constructor sets at most one target, so at most one of these two branches
                // does any work.
                if (this.myLogicObject != null)
                {
                    // A LogicObject target always opens on the first type.
                    this.cbType.SelectedIndex = 0;
                }
                // isSet is cleared on both the normal and the failing path; otherwise the panel
                // would stop saving for good.
                this.isSet = false;
            }
            catch (Exception err)
            {
                // A failure leaves the controls partly filled and the rule as it was, apart from
                // any defaults already written above.
                Debug.WriteLine(err.ToString());
                this.isSet = false;
            }
        }
        /// <summary>
        /// Rebuilds myLogicUID.date.date from the panel that is showing. It is called by every
        /// month, day and picker handler and by the mode lists.
        /// </summary>
        private void setDate()
        {
            // Changes are saved only outside load and outside setControlValue, and only for the
            // panel currently visible.
            if (!isLoad)
            {
                if (!this.isSet)
                {
                    this.checkTimeList();
                    // A LogicObject target goes through the time check but saves nothing.
                    if (myLogicUID != null)
                    {
                        if (this.myLogicUID.date == null) this.myLogicUID.date = new mydate();
                        // Only one of P3, P4 and P5 can be visible at a time. For types 0 and 3
                        // none is, so the date text stays as it was, but isSave is still set
                        // below.
                        if (this.P3.Visible)
                        {
                            // Index 1 of cbM, cbY and cbD means a range and index 0 a single day.
                            // All three are filled from the same two entries.
                            if (this.cbM.SelectedIndex == 1)
                            {
                                // The day-of-month type uses the current year and month. Days 5
                                // and 9 give "<year>/<month>/5-<year>/<month>/9".
                                this.myLogicUID.date.date = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + this.cbM1.Text + "-" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + this.cbM2.Text;
                            }
                            else
                            {
                                this.myLogicUID.date.date = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + this.cbM1.Text;
                            }
                        }
                        else if (this.P4.Visible)
                        {
                            // The form is chosen by cbY's index, not by visibility, so a pick in a
                            // hidden end list has no effect in single-day mode.
                            if (this.cbY.SelectedIndex == 1)
                            {
                                // The yearly type uses the current year, with months and days from
                                // the lists, e.g. "<year>/3/5-<year>/4/1".
                                this.myLogicUID.date.date = DateTime.Now.Year + "/" + this.cbY1.Text + "/" + this.cbY2.Text + "-" + DateTime.Now.Year + "/" + this.cbY3.Text + "/" + this.cbY4.Text;
                            }
                            else
                            {
                                this.myLogicUID.date.date = DateTime.Now.Year + "/" + this.cbY1.Text + "/" + this.cbY2.Text;
                            }
                        }
                        else if (this.P5.Visible)
                        {
                            if (this.cbD.SelectedIndex == 1)
                            {
                                // Pickers on day 5 of month 3 and day 9 of month 4 of year Y give
                                // "Y/3/5-Y/4/9". There is no zero padding, which matches how
                                // setControlValue parses the text.
                                this.myLogicUID.date.date = this.date1.Value.Year + "/" + this.date1.Value.Month + "/" + this.date1.Value.Day + "-" + this.date2.Value.Year + "/" + this.date2.Value.Month + "/" + this.date2.Value.Day;
                            }
                            else
                            {
                                this.myLogicUID.date.date = this.date1.Value.Year + "/" + this.date1.Value.Month + "/" + this.date1.Value.Day ;
                            }
                        }
                        // isSave marks the rule as changed; this class only sets it and never
                        // clears it.
                        this.myLogicUID.isSave = true;
                    }
                }
            }
        }
        /// <summary>
        /// cbM is hidden in the designer, so only setControlValue changes it. It stays in range
        /// mode after load.
        /// </summary>
        private void cbM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The '-' label and the end-day list appear only in range mode, and setControlValue
            // reads that visibility.
            this.lb3.Visible = this.cbM.SelectedIndex == 1;
            this.cbM2.Visible = this.cbM.SelectedIndex == 1;
            this.setDate();
        }
        /// <summary>
        /// Each day pick is saved at once; setDate reads both day lists again, not only the one
        /// that changed.
        /// </summary>
        private void cbM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setDate();
        }
        private void cbM2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setDate();
        }
        /// <summary>
        /// Unlike cbM and cbD, this handler only toggles the end controls' visibility and does not
        /// call setDate.
        /// </summary>
        private void cbY_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lb8.Visible = this.cbY.SelectedIndex == 1;
            this.lb9.Visible = this.cbY.SelectedIndex == 1;
            this.cbY3.Visible = this.cbY.SelectedIndex == 1;
            this.cbY4.Visible = this.cbY.SelectedIndex == 1;
        }
        /// <summary>
        /// All four month and day lists in the yearly panel save through setDate whenever their
        /// selection changes.
        /// </summary>
        private void cbY1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setDate();
        }
        private void cbY2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setDate();
        }
        private void cbY3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setDate();
        }
        private void cbY4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setDate();
        }
        /// <summary>
        /// It shows or hides the end picker and its '-' label, then saves.
        /// </summary>
        private void cbD_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lb12.Visible = this.cbD.SelectedIndex == 1;
            this.date2.Visible = this.cbD.SelectedIndex == 1;
            this.setDate();
        }
        private void date1_ValueChanged(object sender, EventArgs e)
        {
            // For type 4 the two pickers are kept equal. isSet stops the nested ValueChanged on
            // the other picker from saving a half-updated pair.
            bool wasSet = this.isSet;
            if(this.cbType.SelectedIndex==4)
            {
                this.isSet = true;
                this.date2.Value = this.date1.Value;
                this.isSet = wasSet;
            }
            // The outer setDate runs after isSet is restored, so the pair is
            // saved once both values match.
            this.setDate();
            this.isSet = wasSet;
        }
        private void date2_ValueChanged(object sender, EventArgs e)
        {
            bool wasSet = this.isSet;
            if (this.cbType.SelectedIndex == 4)
            {
                this.isSet = true;
                this.date1.Value = this.date2.Value;
                this.isSet = wasSet;
            }
            this.setDate();
            this.isSet = wasSet;
        }

        /// <summary>
        /// This handler is shared by all five panels. Height is the sum of the visible ones, e.g.
        /// P1 at 30 plus P4 at 57 gives 87.
        /// </summary>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            // P1 is always counted. With P2 at 45 shown, the height is 30 plus 45, which is 75.
            this.Height = this.P1.Height;
            if (this.P2.Visible) this.Height += this.P2.Height;
            if (this.P3.Visible) this.Height += this.P3.Height;
            if (this.P4.Visible) this.Height += this.P4.Height;
            if (this.P5.Visible) this.Height += this.P5.Height;
        }

        /// <summary>
        /// With CheckOnClick on, each click both selects and toggles an item, and the whole week
        /// array is rebuilt from the current ticks.
        /// </summary>
        private void chbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                if (!this.isSet)
                {
                    // Only a UIDInfo target holds weekdays, so other targets save nothing.
                    if (this.myLogicUID == null) return;
                    // The ticks are counted first so the array can be sized exactly before it is
                    // filled.
                    int count = 0;
                    for (int i = 0; i < this.chbList.Items.Count; i++)
                    {
                        if (this.chbList.GetItemChecked(i)) count++;
                    }
                    if (this.myLogicUID != null)
                    {
                        // The array is rebuilt at the size of the ticked count and filled in list
                        // order, not weekday order. Ticking Thursday and Monday gives {4, 1}. With
                        // nothing ticked it is empty.
                        if (this.myLogicUID.date == null) this.myLogicUID.date = new mydate();
                        this.myLogicUID.date.week = new int[count];
                    }
                    // c is the next free slot in the array. With at most seven items it stays
                    // within the array's length.
                    byte c = 0;
                    for (int i = 0; i < this.chbList.Items.Count; i++)
                    {
                        if (this.chbList.GetItemChecked(i))
                        {
                            // The list is shown in column order, so item index and weekday number
                            // differ: items 0 to 6 store 0, 4, 1, 5, 2, 6, 3. This table must stay
                            // the inverse of the one in setControlValue.
                            if (i == 0) this.myLogicUID.date.week[c] = 0;
                            if (i == 1) this.myLogicUID.date.week[c] = 4;
                            if (i == 2) this.myLogicUID.date.week[c] = 1;
                            if (i == 3) this.myLogicUID.date.week[c] = 5;
                            if (i == 4) this.myLogicUID.date.week[c] = 2;
                            if (i == 5) this.myLogicUID.date.week[c] = 6;
                            if (i == 6) this.myLogicUID.date.week[c] = 3;
                            c++;
                        }
                    }
                    // isSave is set even when no day is ticked and the array is empty.
                    this.myLogicUID.isSave = true;
                }
            }
        }

        /// <summary>
        /// Only the container is released here; the base class disposes the child panels and lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five panels, each docked to the top, and wires every handler. The panels are
        /// added to Controls in reverse order, P5 first, so that P1 is docked at the top. The mode
        /// lists cbM, cbY and cbD start hidden, so the user cannot change them.
        /// </summary>
        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Panel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lb1 = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.chbList = new System.Windows.Forms.CheckedListBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.lb4 = new System.Windows.Forms.Label();
            this.cbM2 = new System.Windows.Forms.ComboBox();
            this.lb3 = new System.Windows.Forms.Label();
            this.cbM1 = new System.Windows.Forms.ComboBox();
            this.cbM = new System.Windows.Forms.ComboBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.lb10 = new System.Windows.Forms.Label();
            this.cbY4 = new System.Windows.Forms.ComboBox();
            this.lb9 = new System.Windows.Forms.Label();
            this.cbY3 = new System.Windows.Forms.ComboBox();
            this.lb8 = new System.Windows.Forms.Label();
            this.cbY2 = new System.Windows.Forms.ComboBox();
            this.lb7 = new System.Windows.Forms.Label();
            this.cbY1 = new System.Windows.Forms.ComboBox();
            this.cbY = new System.Windows.Forms.ComboBox();
            this.lb6 = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.date2 = new System.Windows.Forms.DateTimePicker();
            this.lb12 = new System.Windows.Forms.Label();
            this.date1 = new System.Windows.Forms.DateTimePicker();
            this.cbD = new System.Windows.Forms.ComboBox();
            this.lb11 = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.cbType);
            this.P1.Controls.Add(this.lb1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(400, 30);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(51, 3);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(245, 23);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(7, 6);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(38, 17);
            this.lb1.TabIndex = 0;
            this.lb1.Text = "Type:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.chbList);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(400, 45);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // chbList
            // 
            this.chbList.CheckOnClick = true;
            this.chbList.ColumnWidth = 90;
            this.chbList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbList.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbList.FormattingEnabled = true;
            this.chbList.Items.AddRange(new object[] {
            "星期日",
            "星期四",
            "星期一",
            "星期五",
            "星期二",
            "星期六",
            "星期三"});
            this.chbList.Location = new System.Drawing.Point(0, 0);
            this.chbList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbList.MultiColumn = true;
            this.chbList.Name = "chbList";
            this.chbList.Size = new System.Drawing.Size(400, 45);
            this.chbList.TabIndex = 111;
            this.chbList.SelectedIndexChanged += new System.EventHandler(this.chbList_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.lb4);
            this.P3.Controls.Add(this.cbM2);
            this.P3.Controls.Add(this.lb3);
            this.P3.Controls.Add(this.cbM1);
            this.P3.Controls.Add(this.cbM);
            this.P3.Controls.Add(this.lb2);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 75);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(400, 30);
            this.P3.TabIndex = 2;
            this.P3.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // lb4
            // 
            this.lb4.AutoSize = true;
            this.lb4.Location = new System.Drawing.Point(240, 4);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(25, 17);
            this.lb4.TabIndex = 5;
            this.lb4.Text = "(D)";
            // 
            // cbM2
            // 
            this.cbM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM2.FormattingEnabled = true;
            this.cbM2.Location = new System.Drawing.Point(172, 2);
            this.cbM2.Name = "cbM2";
            this.cbM2.Size = new System.Drawing.Size(62, 23);
            this.cbM2.TabIndex = 4;
            this.cbM2.SelectedIndexChanged += new System.EventHandler(this.cbM2_SelectedIndexChanged);
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(154, 5);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(12, 17);
            this.lb3.TabIndex = 3;
            this.lb3.Text = "-";
            // 
            // cbM1
            // 
            this.cbM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM1.FormattingEnabled = true;
            this.cbM1.Location = new System.Drawing.Point(88, 2);
            this.cbM1.Name = "cbM1";
            this.cbM1.Size = new System.Drawing.Size(62, 23);
            this.cbM1.TabIndex = 2;
            this.cbM1.SelectedIndexChanged += new System.EventHandler(this.cbM1_SelectedIndexChanged);
            // 
            // cbM
            // 
            this.cbM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM.FormattingEnabled = true;
            this.cbM.Location = new System.Drawing.Point(281, 2);
            this.cbM.Name = "cbM";
            this.cbM.Size = new System.Drawing.Size(94, 23);
            this.cbM.TabIndex = 1;
            this.cbM.Visible = false;
            this.cbM.SelectedIndexChanged += new System.EventHandler(this.cbM_SelectedIndexChanged);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(7, 5);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(75, 17);
            this.lb2.TabIndex = 0;
            this.lb2.Text = "Choose day:";
            // 
            // P4
            // 
            this.P4.Controls.Add(this.lb10);
            this.P4.Controls.Add(this.cbY4);
            this.P4.Controls.Add(this.lb9);
            this.P4.Controls.Add(this.cbY3);
            this.P4.Controls.Add(this.lb8);
            this.P4.Controls.Add(this.cbY2);
            this.P4.Controls.Add(this.lb7);
            this.P4.Controls.Add(this.cbY1);
            this.P4.Controls.Add(this.cbY);
            this.P4.Controls.Add(this.lb6);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 105);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(400, 57);
            this.P4.TabIndex = 3;
            this.P4.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // lb10
            // 
            this.lb10.AutoSize = true;
            this.lb10.Location = new System.Drawing.Point(353, 33);
            this.lb10.Name = "lb10";
            this.lb10.Size = new System.Drawing.Size(41, 17);
            this.lb10.TabIndex = 9;
            this.lb10.Text = "(M:D)";
            // 
            // cbY4
            // 
            this.cbY4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY4.FormattingEnabled = true;
            this.cbY4.Location = new System.Drawing.Point(281, 30);
            this.cbY4.Name = "cbY4";
            this.cbY4.Size = new System.Drawing.Size(62, 23);
            this.cbY4.TabIndex = 8;
            this.cbY4.SelectedIndexChanged += new System.EventHandler(this.cbY4_SelectedIndexChanged);
            // 
            // lb9
            // 
            this.lb9.AutoSize = true;
            this.lb9.Location = new System.Drawing.Point(263, 33);
            this.lb9.Name = "lb9";
            this.lb9.Size = new System.Drawing.Size(12, 17);
            this.lb9.TabIndex = 7;
            this.lb9.Text = ":";
            // 
            // cbY3
            // 
            this.cbY3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY3.FormattingEnabled = true;
            this.cbY3.Location = new System.Drawing.Point(197, 30);
            this.cbY3.Name = "cbY3";
            this.cbY3.Size = new System.Drawing.Size(62, 23);
            this.cbY3.TabIndex = 6;
            this.cbY3.SelectedIndexChanged += new System.EventHandler(this.cbY3_SelectedIndexChanged);
            // 
            // lb8
            // 
            this.lb8.AutoSize = true;
            this.lb8.Location = new System.Drawing.Point(179, 33);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(12, 17);
            this.lb8.TabIndex = 5;
            this.lb8.Text = "-";
            // 
            // cbY2
            // 
            this.cbY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY2.FormattingEnabled = true;
            this.cbY2.Location = new System.Drawing.Point(109, 30);
            this.cbY2.Name = "cbY2";
            this.cbY2.Size = new System.Drawing.Size(62, 23);
            this.cbY2.TabIndex = 4;
            this.cbY2.SelectedIndexChanged += new System.EventHandler(this.cbY2_SelectedIndexChanged);
            // 
            // lb7
            // 
            this.lb7.AutoSize = true;
            this.lb7.Location = new System.Drawing.Point(91, 33);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(12, 17);
            this.lb7.TabIndex = 3;
            this.lb7.Text = ":";
            // 
            // cbY1
            // 
            this.cbY1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY1.FormattingEnabled = true;
            this.cbY1.Location = new System.Drawing.Point(25, 30);
            this.cbY1.Name = "cbY1";
            this.cbY1.Size = new System.Drawing.Size(62, 23);
            this.cbY1.TabIndex = 2;
            this.cbY1.SelectedIndexChanged += new System.EventHandler(this.cbY1_SelectedIndexChanged);
            // 
            // cbY
            // 
            this.cbY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY.FormattingEnabled = true;
            this.cbY.Location = new System.Drawing.Point(157, 2);
            this.cbY.Name = "cbY";
            this.cbY.Size = new System.Drawing.Size(122, 23);
            this.cbY.TabIndex = 1;
            this.cbY.Visible = false;
            this.cbY.SelectedIndexChanged += new System.EventHandler(this.cbY_SelectedIndexChanged);
            // 
            // lb6
            // 
            this.lb6.AutoSize = true;
            this.lb6.Location = new System.Drawing.Point(7, 5);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(139, 17);
            this.lb6.TabIndex = 0;
            this.lb6.Text = "Choose month and day:";
            // 
            // P5
            // 
            this.P5.Controls.Add(this.date2);
            this.P5.Controls.Add(this.lb12);
            this.P5.Controls.Add(this.date1);
            this.P5.Controls.Add(this.cbD);
            this.P5.Controls.Add(this.lb11);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 162);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(400, 38);
            this.P5.TabIndex = 4;
            this.P5.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // date2
            // 
            this.date2.Location = new System.Drawing.Point(250, 7);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(146, 24);
            this.date2.TabIndex = 5;
            this.date2.ValueChanged += new System.EventHandler(this.date2_ValueChanged);
            // 
            // lb12
            // 
            this.lb12.AutoSize = true;
            this.lb12.Location = new System.Drawing.Point(235, 10);
            this.lb12.Name = "lb12";
            this.lb12.Size = new System.Drawing.Size(12, 17);
            this.lb12.TabIndex = 4;
            this.lb12.Text = "-";
            // 
            // date1
            // 
            this.date1.Location = new System.Drawing.Point(84, 5);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(146, 24);
            this.date1.TabIndex = 3;
            this.date1.ValueChanged += new System.EventHandler(this.date1_ValueChanged);
            // 
            // cbD
            // 
            this.cbD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbD.FormattingEnabled = true;
            this.cbD.Location = new System.Drawing.Point(84, 5);
            this.cbD.Name = "cbD";
            this.cbD.Size = new System.Drawing.Size(94, 23);
            this.cbD.TabIndex = 2;
            this.cbD.Visible = false;
            this.cbD.SelectedIndexChanged += new System.EventHandler(this.cbD_SelectedIndexChanged);
            // 
            // lb11
            // 
            this.lb11.AutoEllipsis = true;
            this.lb11.AutoSize = true;
            this.lb11.Location = new System.Drawing.Point(5, 7);
            this.lb11.Name = "lb11";
            this.lb11.Size = new System.Drawing.Size(75, 17);
            this.lb11.TabIndex = 0;
            this.lb11.Text = "Choose day:";
            // 
            // UserTime3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserTime3";
            this.Size = new System.Drawing.Size(400, 200);
            this.Load += new System.EventHandler(this.UserTime3_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.ResumeLayout(false);
        }

        public delegate void TextChangedEventHandler(object sender, EventArgs e);
    }
}
