/*
 * Shows and edits the extra command targets for one panel page, chosen by Type, the page list and,
 * for Type 2, the heat type. The constructor finds the passed object's entry in a CsConst panel
 * list and fills the page list. loadBuffer fills the grid from that model and falls back to
 * btnRead_Click when the model holds nothing. Online, Read starts a static BackgroundWorker that
 * moves CsConst.TargetsBuf records into the grid through showUVInfo while a transfer dialog is
 * open, and Save queues each row from GetTargetDataFromView before opening one. UpdateBuffer
 * writes the grid back into the model, and isSetValue mutes the combo handlers while code changes
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using Panel = DeviceCommon.PanelBasic;
using static ZalteRo.UVTargetsOlderModel;

namespace ZalteRo
{
    /// <summary>
    /// Dialog that edits the extra command targets of one panel page. Type 1 edits the music
    /// targets, Type 2 the floor-heating targets and Type 3 the AC targets. When CsConst.MyEditMode
    /// is 1, data is read from and sent to the device. When it is 0, the project model is edited
    /// directly.
    /// </summary>
    public class FrmUVTargets : Form
    {
        /// <summary>
        /// Builds only the designer controls. Nothing is matched, the page list stays empty, Type
        /// and DeviceType stay 0, and the TargetsView from the field initializer is never added to
        /// pnlTarget, because only the other constructor docks a view there.
        /// </summary>
        public FrmUVTargets()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// strname must have the form "subnet-device\remark". For example, "1-20\Hall" gives
        /// SubnetID 1, DeviceID 20 and the remark "Hall", which is shown in Load. A missing dash or
        /// a number above 255 throws here. A missing backslash throws later in Load. selectedpage
        /// and selectedHeat are applied in Load only when they are in range.
        /// </summary>
        public FrmUVTargets(int type, string strname, int devicetype, object obj, int selectedpage, int selectedHeat)
        {
            // InitializeComponent runs first because the code below fills cbPage, hides cbPage and
            // lbPage, and docks the view into pnlTarget, and it creates all of these.
            this.InitializeComponent();
            this.Type = type;
            this.MyActiveObj = obj;
            this.SelectedPage = selectedpage;
            this.DeviceType = devicetype;
            this.strName = strname;
            this.SelectedHeat = selectedHeat;
            // The window title shows the whole string, remark included. Only the code below splits
            // it apart.
            this.Text = strname;
            // Only the text before the first backslash is used for the address. A string with no
            // backslash leaves the whole string here, so "1-20" alone still yields an address.
            // Load is where the remark part is needed.
            string text = strname.Split(new char[]
            {
                '\\'
            })[0].ToString();
            this.SubnetID = Convert.ToByte(text.Split(new char[]
            {
                '-'
            })[0]);
            // Index [1] is the text between the first and second dash, so "1-20-7\Hall" still
            // gives DeviceID 20, and anything after a second dash is ignored.
            this.DeviceID = Convert.ToByte(text.Split(new char[]
            {
                '-'
            })[1]);
            this.isSetValue = true;
            // On 60-button panels, all three icon ranges move up by 24. AC 39..47 becomes 63..71,
            // heat 48..56 becomes 72..80, and music 57..65 becomes 81..89. Each range always spans
            // nine icon IDs.
            if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(this.DeviceType))
            {
                this.FrmAC = 63;
                this.ToAC = 71;
                this.FrmHeat = 72;
                this.ToHeat = 80;
                this.FrmMusic = 81;
                this.ToMusic = 89;
            }
            // At most one of the three typed fields is set below, because the type tests form a
            // single if/else chain. Every later method picks its branch by whichever field is
            // non-null. With all three null, the model branches of loadBuffer, UpdateBuffer and
            // btnRead_Click change nothing.
            this.oColorDLP = null;
            this.oEnviroPanel = null;
            this.oPanel = null;
            // The passed object is used only as a key. The dialog edits the object in the matching
            // global list that has the same DIndex. If nothing matches, the typed field stays
            // null, DIndex stays 0, and no page entries are made.
            if (this.MyActiveObj is ColorDLP)
            {
                if (CsConst.myColorPanels != null)
                {
                    foreach (ColorDLP colorDLP in CsConst.myColorPanels)
                    {
                        // Only DIndex is compared. Because of the break, the first entry in list
                        // order with that DIndex wins, and later entries that share it are never
                        // edited by this dialog.
                        if (colorDLP.DIndex == (this.MyActiveObj as ColorDLP).DIndex)
                        {
                            this.oColorDLP = colorDLP;
                            this.DIndex = this.oColorDLP.DIndex;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (this.MyActiveObj is EnviroPanel)
                {
                    if (CsConst.myEnviroPanels != null)
                    {
                        foreach (EnviroPanel enviroPanel in CsConst.myEnviroPanels)
                        {
                            if (enviroPanel.DIndex == (this.MyActiveObj as EnviroPanel).DIndex)
                            {
                                this.oEnviroPanel = enviroPanel;
                                this.DIndex = this.oEnviroPanel.DIndex;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The page selector is hidden for a plain Panel, because its music targets are
                    // a single array with no page.
                    if (this.MyActiveObj is Panel)
                    {
                        if (CsConst.myPanels != null)
                        {
                            foreach (Panel panel in CsConst.myPanels)
                            {
                                if (panel.DIndex == (this.MyActiveObj as Panel).DIndex)
                                {
                                    this.oPanel = panel;
                                    this.DIndex = this.oPanel.DIndex;
                                    break;
                                }
                            }
                        }
                        // Both controls are hidden whenever the object is a Panel, even when no
                        // entry in CsConst.myPanels matched and oPanel stayed null.
                        this.cbPage.Visible = false;
                        this.lbPage.Visible = false;
                    }
                }
            }
            // A ColorDLP always lists pages "1".."9", whatever the Type. Each entry's number minus
            // one equals its SelectedIndex, which is why GetTargetDataFromView and btnRead_Click
            // can use SelectedIndex as the page byte.
            if (this.oColorDLP != null)
            {
                this.cbPage.Items.Clear();
                for (int i = 1; i <= 9; i++)
                {
                    this.cbPage.Items.Add(i.ToString());
                }
            }
            else if (this.oEnviroPanel != null)
            {
                // For an EnviroPanel, the list holds only icons in the current Type's range that
                // sit on a page. Each entry is written as "n-(In Page-p)", where n is the icon's
                // place within its nine-ID range. For example, with the music range starting at
                // 57, icon 59 on page 2 gives "3-(In Page-2)". Later code takes the text before
                // the first '-' minus one as the page byte, so that entry becomes 2. The number
                // after "In Page-" is only shown, never parsed.
                this.cbPage.Items.Clear();
                // Only Types 1, 2 and 3 add entries here. Any other Type leaves an EnviroPanel
                // with an empty list, so Load selects nothing, cbPage.Text stays empty, and every
                // later parse of the page text fails.
                if (this.Type == 1)
                {
                    // Pages are walked 1..TotalPages and, within each page, icons in IconsInPage
                    // order. An icon whose PageID lies outside that range is never listed. The
                    // same icon ID placed on two pages gives two entries with the same number, and
                    // both then map to the same page byte.
                    for (int j = 0; j < oEnviroPanel.TotalPages; j++)
                    {
                        for (int k = 0; k < this.oEnviroPanel.IconsInPage.Count; k++)
                        {
                            if (FrmMusic <= this.oEnviroPanel.IconsInPage[k].IconID && this.oEnviroPanel.IconsInPage[k].IconID <= ToMusic && this.oEnviroPanel.IconsInPage[k].PageID == j + 1)
                            {
                                // The first matching icon is added directly, and every later one
                                // goes through the ordered insertion below. Entries therefore end
                                // up ordered by their number whatever page they came from, while
                                // entries with equal numbers keep ascending page order.
                                if (this.cbPage.Items != null && this.cbPage.Items.Count > 0)
                                {
                                    // Entries stay sorted by n. The inner loop stops at the first
                                    // entry with a larger number and inserts before it. If no
                                    // entry is larger, the index ends at the item count and the
                                    // new entry goes last, and an equal number lands after the
                                    // existing one. For example, inserting 4 into "2-..","5-.."
                                    // puts it at index 1.
                                    byte b = Convert.ToByte(this.oEnviroPanel.IconsInPage[k].IconID - (FrmMusic - 1));
                                    byte index = 0;
                                    string item = b + "-(In Page-" + (j + 1) + ")";
                                    for (byte b2 = 0; b2 < (byte)this.cbPage.Items.Count; b2 += 1)
                                    {
                                        string text2 = this.cbPage.Items[b2].ToString();
                                        // Each existing entry's number is parsed back from its own
                                        // text, taking the part before the first '-'. The list
                                        // itself is the only record of the numbers inserted so
                                        // far.
                                        byte b3 = Convert.ToByte(text2.Split(new char[]
                                        {
                                            '-'
                                        })[0].ToString());
                                        if (b < b3)
                                        {
                                            index = b2;
                                            break;
                                        }
                                        index = Convert.ToByte(b2 + 1);
                                    }
                                    // Insert at an index equal to Count appends, so a number
                                    // larger than all others goes to the end without any special
                                    // case.
                                    this.cbPage.Items.Insert(index, item);
                                }
                                else
                                {
                                    this.cbPage.Items.Add(this.oEnviroPanel.IconsInPage[k].IconID - (FrmMusic - 1) + "-(In Page-" + (j + 1) + ")");
                                }
                            }
                        }
                    }
                }
                else if (this.Type == 2)
                {
                    // Same listing as for music, using the heat icon range.
                    for (int l = 0; l < oEnviroPanel.TotalPages; l++)
                    {
                        for (int m = 0; m < this.oEnviroPanel.IconsInPage.Count; m++)
                        {
                            if (FrmHeat <= this.oEnviroPanel.IconsInPage[m].IconID && this.oEnviroPanel.IconsInPage[m].IconID <= ToHeat && this.oEnviroPanel.IconsInPage[m].PageID == l + 1)
                            {
                                if (this.cbPage.Items != null && this.cbPage.Items.Count > 0)
                                {
                                    // With the default heat range 48..56, icon 50 gives 50 - 47 =
                                    // 3 and is listed as "3-(In Page-p)". On a 60-button panel,
                                    // icon 74 gives 74 - 71 = 3 as well.
                                    byte b4 = Convert.ToByte(this.oEnviroPanel.IconsInPage[m].IconID - (FrmHeat - 1));
                                    byte index2 = 0;
                                    string item2 = b4 + "-(In Page-" + (l + 1) + ")";
                                    for (byte b5 = 0; b5 < (byte)this.cbPage.Items.Count; b5 += 1)
                                    {
                                        string text3 = this.cbPage.Items[b5].ToString();
                                        byte b6 = Convert.ToByte(text3.Split(new char[]
                                        {
                                            '-'
                                        })[0].ToString());
                                        if (b4 < b6)
                                        {
                                            index2 = b5;
                                            break;
                                        }
                                        index2 = Convert.ToByte(b5 + 1);
                                    }
                                    this.cbPage.Items.Insert(index2, item2);
                                }
                                else
                                {
                                    this.cbPage.Items.Add(this.oEnviroPanel.IconsInPage[m].IconID - (FrmHeat - 1) + "-(In Page-" + (l + 1) + ")");
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (this.Type == 3)
                    {
                        // Same listing as for music, using the AC icon range.
                        for (int n = 0; n < oEnviroPanel.TotalPages; n++)
                        {
                            for (int num = 0; num < this.oEnviroPanel.IconsInPage.Count; num++)
                            {
                                if (FrmAC <= this.oEnviroPanel.IconsInPage[num].IconID && this.oEnviroPanel.IconsInPage[num].IconID <= ToAC && this.oEnviroPanel.IconsInPage[num].PageID == n + 1)
                                {
                                    if (this.cbPage.Items != null && this.cbPage.Items.Count > 0)
                                    {
                                        // With the default AC range 39..47, icon 39 gives 1 and
                                        // icon 47 gives 9. On a 60-button panel, icon 63 gives 63
                                        // - 62 = 1.
                                        byte b7 = Convert.ToByte(this.oEnviroPanel.IconsInPage[num].IconID - (FrmAC - 1));
                                        byte index3 = 0;
                                        string item3 = b7 + "-(In Page-" + (n + 1) + ")";
                                        for (byte b8 = 0; b8 < (byte)this.cbPage.Items.Count; b8 += 1)
                                        {
                                            string text4 = this.cbPage.Items[b8].ToString();
                                            byte b9 = Convert.ToByte(text4.Split(new char[]
                                            {
                                                '-'
                                            })[0].ToString());
                                            if (b7 < b9)
                                            {
                                                index3 = b8;
                                                break;
                                            }
                                            index3 = Convert.ToByte(b8 + 1);
                                        }
                                        this.cbPage.Items.Insert(index3, item3);
                                    }
                                    else
                                    {
                                        this.cbPage.Items.Add(this.oEnviroPanel.IconsInPage[num].IconID - (FrmAC - 1) + "-(In Page-" + (n + 1) + ")");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A TargetsView built for this device type replaces the one from the field
            // initializer. pnlTarget is cleared first so that only this view is docked.
            this.myTagetsView = new TargetsView(this.DeviceType);
            this.pnlTarget.Controls.Clear();
            this.myTagetsView.Dock = DockStyle.Fill;
            this.pnlTarget.Controls.Add(this.myTagetsView);
            this.myTagetsView.setInsertVisble(false);
            this.myTagetsView.setIndexWidth(150);
            // isSetValue is true throughout setup so that combo changes made here cannot run
            // loadBuffer.
            this.isSetValue = false;
        }

        /// <summary>
        /// Fills the control-type dropdown from defKeyFunType with types 0, 85, 88 and 89, the same
        /// set GetTargetDataFromView encodes parameters for. Column 1 is read when
        /// CsConst.iLanguageId is 1 and column 2 when it is 0. Any other language adds the previous
        /// row's text, starting from an empty string. Errors only reach the debug output.
        /// </summary>
        private void addUVControlType()
        {
            System.Data.Common.DbDataReader reader = null;
            try
            {
                string text = "";
                // Existing entries are cleared first, so each call rebuilds the list instead of
                // appending a second copy of the same types.
                this.myTagetsView.cbControlType.Items.Clear();
                string sql = "select * from defKeyFunType ";
                sql += "where KeyFunType = 0 or KeyFunType = 85 or KeyFunType = 88 or KeyFunType = 89";
                // A null reader adds no entries and raises no error, which leaves the dropdown
                // empty.
                reader = DataModule.SearchAResultSQLDB(sql);
                if (reader != null)
                {
                    // Entries are added in the order the reader returns rows. The query has no
                    // ORDER BY, so the dropdown follows whatever order the database yields.
                    while (reader.Read())
                    {
                        if (CsConst.iLanguageId == 1)
                        {
                            text = reader.GetValue(1).ToString();
                        }
                        else if (CsConst.iLanguageId == 0)
                        {
                            text = reader.GetValue(2).ToString();
                        }
                        this.myTagetsView.cbControlType.Items.Add(text);
                    }
                    reader.Close();
                }
            }
            catch (Exception value)
            {
                Debug.WriteLine(value.ToString());
            }
        }

        /// <summary>
        /// The view is always passed false, whatever TF holds. Every call in this dialog passes
        /// false as well.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            this.myTagetsView.setAllControlVisible(false);
        }

        /// <summary>
        /// Selecting the saved page and heat type while isSetValue is true keeps each change from
        /// reloading the grid. A single load then happens below. A saved index that is out of range
        /// falls back to the first entry. With no entries, the selection stays at -1.
        /// </summary>
        private void FrmUVTargets_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // The constructor ended with isSetValue false, so it is raised again here. Without it,
            // each SelectedIndex assignment below would fire a handler and reload the grid, and
            // each reload can fall back to a device read.
            this.isSetValue = true;
            this.lbSubValue.Text = this.SubnetID.ToString();
            this.lbDevValue.Text = this.DeviceID.ToString();
            this.lbRemarkValue.Text = this.strName.Split(new char[]
            {
                '\\'
            })[1].ToString();
            // The list is rebuilt here so that it always holds exactly two entries.
            // GetTargetDataFromView, loadBuffer and btnRead_Click each map indexes 0 and 1 to a
            // heat ID range, so their order matters.
            this.cbHeatType.Items.Clear();
            this.cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99886", ""));
            this.cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99887", ""));
            // The heat type is offered only for Type 2. Index 0 covers IDs 100..107 and index 1
            // covers IDs 108..115.
            this.lbType.Visible = (this.Type == 2);
            this.cbHeatType.Visible = (this.Type == 2);
            // For example, with three page entries and SelectedPage 5 the test fails,
            // SelectedIndex stays -1, and the check at the next step picks index 0 instead.
            if (this.cbPage.Items.Count > this.SelectedPage)
            {
                this.cbPage.SelectedIndex = this.SelectedPage;
            }
            if (this.cbHeatType.Items.Count > this.SelectedHeat)
            {
                this.cbHeatType.SelectedIndex = this.SelectedHeat;
            }
            if (this.cbPage.Items.Count > 0 && this.cbPage.SelectedIndex < 0)
            {
                this.cbPage.SelectedIndex = 0;
            }
            if (this.cbHeatType.Items.Count > 0 && this.cbHeatType.SelectedIndex < 0)
            {
                this.cbHeatType.SelectedIndex = 0;
            }
            this.isSetValue = false;
            // The grid is loaded here only if it is still empty, because the selection changes
            // above were suppressed.
            if (this.myTagetsView.dgvTarget.RowCount == 0)
            {
                // Both arguments may be null because the handler reads neither. With isSetValue
                // now false, it goes straight to loadBuffer, which may in turn fall back to a
                // read.
                this.cbPage_SelectedIndexChanged(null, null);
            }
            // Read is hidden offline. The offline branch of btnRead_Click is still reached through
            // the loadBuffer fallback.
            if (CsConst.MyEditMode == 0)
            {
                this.btnRead.Visible = false;
            }
        }

        /// <summary>
        /// Shows a plain Panel's music targets, taken from DLPMusic for a DLP and from
        /// NormalPanelMusic otherwise. A null or empty array returns before the grid is cleared.
        /// Null entries produce no row.
        /// </summary>
        private void ShowMusicUVTargets()
        {
            // The array is chosen by the same DLPPanel test used in UpdateBuffer, loadBuffer and
            // btnRead_Click. When oPanel is null, no array is chosen and the method returns at the
            // check below.
            UVCMD.ControlTargets[] array = null;
            if (this.oPanel is DLPPanel)
            {
                array = (this.oPanel as DLPPanel).DLPMusic.KeyTargets;
            }
            else
            {
                if (this.oPanel != null)
                {
                    array = this.oPanel.NormalPanelMusic.KeyTargets;
                }
            }
            if (array == null || array.Length == 0)
            {
                return;
            }
            // loadBuffer has already cleared the grid before it calls this method, so the early
            // return above still leaves an empty grid rather than an older page's rows.
            this.myTagetsView.dgvTarget.Rows.Clear();
            UVCMD.ControlTargets[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                UVCMD.ControlTargets controlTargets = array2[i];
                string str = "";
                string type = "";
                string param = "N/A";
                string param2 = "N/A";
                string param3 = "N/A";
                string param4 = "N/A";
                if (controlTargets != null)
                {
                    // IDs 0..13 read INI keys "00160".."00173". Any other ID leaves the name
                    // empty.
                    switch (controlTargets.ID)
                    {
                        case 0:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00160", "");
                            break;
                        case 1:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00161", "");
                            break;
                        case 2:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00162", "");
                            break;
                        case 3:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00163", "");
                            break;
                        case 4:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00164", "");
                            break;
                        case 5:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00165", "");
                            break;
                        case 6:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00166", "");
                            break;
                        case 7:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00167", "");
                            break;
                        case 8:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00168", "");
                            break;
                        case 9:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00169", "");
                            break;
                        case 10:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00170", "");
                            break;
                        case 11:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00171", "");
                            break;
                        case 12:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00172", "");
                            break;
                        case 13:
                            str = CsConst.mstrINIDefault.IniReadValue("Public", "00173", "");
                            break;
                    }
                    // Here the type text comes from ButtonControlType, while rows added through
                    // showUVInfo take theirs from the database. On save, either text is turned
                    // back into a number by RENVETOSysPF.getIDFromControlTypeString.
                    type = ButtonControlType.ConvertorKeyModeToPublicModeGroup(controlTargets.Type);
                    // Parameter cells are written as "value(label)". GetTargetDataFromView cuts
                    // each cell at '(' to get the value back.
                    if (controlTargets.Type == 85)
                    {
                        param = controlTargets.Param1.ToString() + "(" + CsConst.WholeTextsList[1231].sDisplayName + ")";
                        param2 = controlTargets.Param2.ToString() + "(" + CsConst.WholeTextsList[763].sDisplayName + ")";
                    }
                    else
                    {
                        if (controlTargets.Type == 88)
                        {
                            param = controlTargets.Param1.ToString() + "(" + CsConst.WholeTextsList[52].sDisplayName + ")";
                            // Only Param2 values 0 and 255 get a status text. Any other value
                            // stays "N/A".
                            if (controlTargets.Param2.ToString() == "0")
                            {
                                param2 = CsConst.Status[0] + "(" + CsConst.WholeTextsList[2466].sDisplayName + ")";
                            }
                            else
                            {
                                if (controlTargets.Param2.ToString() == "255")
                                {
                                    param2 = CsConst.Status[1] + "(" + CsConst.WholeTextsList[2466].sDisplayName + ")";
                                }
                            }
                        }
                        else
                        {
                            if (controlTargets.Type == 89)
                            {
                                param = controlTargets.Param1.ToString() + "(" + CsConst.WholeTextsList[1023].sDisplayName + ")";
                                param2 = controlTargets.Param2.ToString() + "(" + CsConst.WholeTextsList[1489].sDisplayName + ")";
                                // Param3 is the high byte and Param4 the low byte. For example, 1
                                // and 44 give 300. The save path splits the value back the same
                                // way.
                                int time = controlTargets.Param3 * 256 + controlTargets.Param4;
                                param3 = HDLPF.GetStringFromTime(time, ":") + "(" + CsConst.WholeTextsList[1311].sDisplayName + ")";
                            }
                        }
                    }
                    // The cells are name, subnet, device, type and Param1..Param4.
                    // GetTargetDataFromView reads back columns 0..6 only, so the Param4 cell is
                    // shown but never parsed. On save, Param4 comes only from the time split of a
                    // type 89 row.
                    object[] values = new object[]
                    {
                        str,
                        controlTargets.SubnetID.ToString(),
                        controlTargets.DeviceID.ToString(),
                        type,
                        param,
                        param2,
                        param3,
                        param4
                    };
                    this.myTagetsView.dgvTarget.Rows.Add(values);
                }
            }
        }

        /// <summary>
        /// Runs the Read handler directly with a null sender and null arguments. It takes the same
        /// online or offline path a button click would.
        /// </summary>
        private void BackGroundReadTargets()
        {
            this.btnRead_Click(null, null);
        }

        /// <summary>
        /// Encodes one grid row as bytes: [0] is the ID, [1] the control type, [2] the subnet, [3]
        /// the device, and [4]..[7] are Param1..Param4. For ColorDLP and EnviroPanel, [8] holds the
        /// page byte. A plain Panel gets only eight bytes because its music targets have no page.
        /// The method returns null if any cell fails to convert, for example an empty cell, a
        /// number above 255, or "N/A" in a parameter column of type 85 or 89.
        /// </summary>
        private byte[] GetTargetDataFromView(int rowIndex)
        {
            byte[] result;
            try
            {
                // Bytes not set below stay 0, so unused parameters and an unmatched type are
                // encoded as zero.
                byte[] array = new byte[9];
                // A plain Panel gets eight bytes. The page-byte branches below run only for a
                // ColorDLP or an EnviroPanel, so index [8] is never touched on the shorter array.
                if (this.oPanel != null)
                {
                    array = new byte[8];
                }
                string text = this.myTagetsView.dgvTarget[0, rowIndex].Value.ToString();
                // The music ID is recovered by matching the name cell against the INI texts
                // "00160".."00173". A name that matches none of them leaves the ID at 0.
                if (this.Type == 1)
                {
                    if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00160", ""))
                    {
                        array[0] = 0;
                    }
                    else
                    {
                        if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00161", ""))
                        {
                            array[0] = 1;
                        }
                        else
                        {
                            if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00162", ""))
                            {
                                array[0] = 2;
                            }
                            else
                            {
                                if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00163", ""))
                                {
                                    array[0] = 3;
                                }
                                else
                                {
                                    if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00164", ""))
                                    {
                                        array[0] = 4;
                                    }
                                    else
                                    {
                                        if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00165", ""))
                                        {
                                            array[0] = 5;
                                        }
                                        else
                                        {
                                            if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00166", ""))
                                            {
                                                array[0] = 6;
                                            }
                                            else
                                            {
                                                if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00167", ""))
                                                {
                                                    array[0] = 7;
                                                }
                                                else
                                                {
                                                    if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00168", ""))
                                                    {
                                                        array[0] = 8;
                                                    }
                                                    else
                                                    {
                                                        if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00169", ""))
                                                        {
                                                            array[0] = 9;
                                                        }
                                                        else
                                                        {
                                                            if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00170", ""))
                                                            {
                                                                array[0] = 10;
                                                            }
                                                            else
                                                            {
                                                                if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00171", ""))
                                                                {
                                                                    array[0] = 11;
                                                                }
                                                                else
                                                                {
                                                                    if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00172", ""))
                                                                    {
                                                                        array[0] = 12;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (text == CsConst.mstrINIDefault.IniReadValue("Public", "00173", ""))
                                                                        {
                                                                            array[0] = 13;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The heat and AC target ID comes from the row's position, not from its name
                    // cell. With heat type 0, row 3 becomes 103; with heat type 1 it becomes 111.
                    // For AC, row 1 becomes 151. Reordering or deleting rows therefore changes
                    // which ID each row is saved under.
                    if (this.Type == 2)
                    {
                        if (this.cbHeatType.SelectedIndex == 0)
                        {
                            array[0] = Convert.ToByte(100 + rowIndex);
                        }
                        else
                        {
                            // With no heat type selected, the index is -1, neither branch runs,
                            // and the ID byte stays 0.
                            if (this.cbHeatType.SelectedIndex == 1)
                            {
                                array[0] = Convert.ToByte(108 + rowIndex);
                            }
                        }
                    }
                    else
                    {
                        if (this.Type == 3)
                        {
                            array[0] = Convert.ToByte(rowIndex + 150);
                        }
                    }
                }
                // For a ColorDLP with no page selected, SelectedIndex is -1 and the conversion
                // below throws. Every row then returns null.
                if (this.oColorDLP != null)
                {
                    // The page byte equals the entry number minus one, the same value UpdateBuffer
                    // and loadBuffer compare against the page entry IDs.
                    array[8] = Convert.ToByte(this.cbPage.SelectedIndex);
                }
                else
                {
                    if (this.oEnviroPanel != null)
                    {
                        // When no entry is selected, Text is empty, the integer parse fails, and
                        // the row returns null. This is what happens for an EnviroPanel whose page
                        // list is empty.
                        array[8] = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                        {
                            '-'
                        })[0].ToString()) - 1);
                    }
                }
                array[2] = Convert.ToByte(this.myTagetsView.dgvTarget[1, rowIndex].Value.ToString());
                array[3] = Convert.ToByte(this.myTagetsView.dgvTarget[2, rowIndex].Value.ToString());
                // The type byte is set before any parameter is parsed, because the branches below
                // decide from it how to read Param1..Param4.
                array[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(this.myTagetsView.dgvTarget[3, rowIndex].Value.ToString()));
                string text2 = this.myTagetsView.dgvTarget[4, rowIndex].Value.ToString();
                string text3 = this.myTagetsView.dgvTarget[5, rowIndex].Value.ToString();
                // Column 6 is read for every row, but only a type 89 row parses it, and it parses
                // it as a time.
                string time = this.myTagetsView.dgvTarget[6, rowIndex].Value.ToString();
                // A parameter cell such as "12(label)" becomes "12". Text without '(' is used as
                // it is.
                if (text2.Contains("("))
                {
                    text2 = text2.Split(new char[]
                    {
                        '('
                    })[0].ToString();
                }
                if (text3.Contains("("))
                {
                    text3 = text3.Split(new char[]
                    {
                        '('
                    })[0].ToString();
                }
                if (time.Contains("("))
                {
                    time = time.Split(new char[]
                    {
                        '('
                    })[0].ToString();
                }
                // Only types 85, 88 and 89 write parameters. A type 0 row, or a row of any other
                // type, keeps [4]..[7] at 0, and its parameter cells, "N/A" included, are never
                // parsed.
                if (array[1] == 85)
                {
                    array[4] = Convert.ToByte(text2);
                    array[5] = Convert.ToByte(text3);
                }
                else
                {
                    if (array[1] == 88)
                    {
                        array[4] = Convert.ToByte(text2);
                        // Param2 text is matched against the "00034" and "00035" texts in section
                        // "public" to give 0 and 255. Text that matches neither leaves Param2 at
                        // 0.
                        if (text3 == CsConst.mstrINIDefault.IniReadValue("public", "00034", ""))
                        {
                            array[5] = 0;
                        }
                        else
                        {
                            if (text3 == CsConst.mstrINIDefault.IniReadValue("public", "00035", ""))
                            {
                                array[5] = byte.MaxValue;
                            }
                        }
                    }
                    else
                    {
                        if (array[1] == 89)
                        {
                            array[4] = Convert.ToByte(text2);
                            array[5] = Convert.ToByte(text3);
                            // The time is split into a high byte and a low byte; for example, 300
                            // becomes 1 and 44. A value of 65536 or more fails Convert.ToByte, and
                            // the row becomes null.
                            int num = Convert.ToInt32(HDLPF.GetTimeFromString(time, ':'));
                            array[6] = Convert.ToByte(num / 256);
                            array[7] = Convert.ToByte(num % 256);
                        }
                    }
                }
                result = array;
            }
            catch (Exception value)
            {
                // Every conversion failure ends here, so callers must accept null. UpdateBuffer
                // skips such a row, while btnSave_Click queues it as it is.
                Debug.WriteLine(value.ToString());
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Runs when the worker ends, on the thread that started it. It copies the rows read from
        /// the bus into the project model so that the model matches the grid.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork's loop ends only when one of the two CsConst stop flags becomes true or an
            // exception ends its body. This handler therefore runs only after one of those, and
            // the grid then holds every row drained so far.
            this.UpdateBuffer();
            this.setAllControlVisible(false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes the grid back into the project model for the current page. For music and AC, the
        /// target list is replaced wholesale by the grid rows, so rows removed from the grid are
        /// dropped and null rows are skipped. For heat, a missing array or one whose length is not
        /// 16 is replaced first, which drops its old entries. An exception midway is only logged,
        /// and rows written before it stay written.
        /// </summary>
        private void UpdateBuffer()
        {
            try
            {
                if (this.oColorDLP != null)
                {
                    // The page byte is the entry text minus one. For ColorDLP entries "1".."9",
                    // the entry "4" gives 3.
                    byte pageFlag = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                    {
                        '-'
                    })[0].ToString()) - 1);
                    if (this.Type == 1)
                    {
                        EnviroMusic enviroMusic = null;
                        // The first music entry whose ID equals the page byte is used, and a later
                        // entry with the same ID is left untouched. The heat and AC lookups below
                        // follow the same first-match rule.
                        for (int i = 0; i < this.oColorDLP.MyMusic.Count; i++)
                        {
                            if (this.oColorDLP.MyMusic[i].ID == pageFlag)
                            {
                                enviroMusic = this.oColorDLP.MyMusic[i];
                                break;
                            }
                        }
                        // If no music entry carries this page ID, nothing is written for the page.
                        // The same holds for heat and AC below.
                        if (enviroMusic != null)
                        {
                            enviroMusic.Targets = new List<UVCMD.ControlTargets>();
                            // Rows are written in grid order, so the stored list order matches
                            // what loadBuffer shows next. Each row's ID byte is kept exactly as
                            // GetTargetDataFromView encoded it from the name cell.
                            for (int j = 0; j < this.myTagetsView.dgvTarget.RowCount; j++)
                            {
                                byte[] data = this.GetTargetDataFromView(j);
                                if (data != null)
                                {
                                    enviroMusic.Targets.Add(new UVCMD.ControlTargets
                                    {
                                        ID = data[0],
                                        Type = data[1],
                                        SubnetID = data[2],
                                        DeviceID = data[3],
                                        Param1 = data[4],
                                        Param2 = data[5],
                                        Param3 = data[6],
                                        Param4 = data[7]
                                    });
                                }
                            }
                        }
                    }
                    else if (this.Type == 2)
                    {
                        EnviroFH enviroFH = null;
                        for (int k = 0; k < this.oColorDLP.MyHeat.Count; k++)
                        {
                            if (this.oColorDLP.MyHeat[k].ID == pageFlag)
                            {
                                enviroFH = this.oColorDLP.MyHeat[k];
                                break;
                            }
                        }
                        if (enviroFH != null)
                        {
                            if (enviroFH.AdvancedCommands == null || enviroFH.AdvancedCommands.Length != 16)
                            {
                                enviroFH.AdvancedCommands = new UVCMD.ControlTargets[16];
                            }
                            for (int l = 0; l < this.myTagetsView.dgvTarget.RowCount; l++)
                            {
                                byte[] data = this.GetTargetDataFromView(l);
                                if (data != null)
                                {
                                    // In the ColorDLP heat branch, a row that a slot already
                                    // holds as it is (same ID and fields) is skipped; any other
                                    // row is written to the slot of its ID, as the EnviroPanel
                                    // heat branch below writes it every time.
                                    bool isNew = true;
                                    foreach (UVCMD.ControlTargets command in enviroFH.AdvancedCommands)
                                    {
                                        if (command != null && data[0] == command.ID && data[1] == command.Type && data[2] == command.SubnetID
                                            && data[3] == command.DeviceID && data[4] == command.Param1 && data[5] == command.Param2
                                            && data[6] == command.Param3 && data[7] == command.Param4)
                                        {
                                            isNew = false;
                                            break;
                                        }
                                    }
                                    if (isNew)
                                    {
                                        // The slot index is ID minus 100, so 100 maps to slot 0
                                        // and 115 to slot 15. An ID outside 100..115 throws here,
                                        // and the catch at the end stops all remaining rows.
                                        enviroFH.AdvancedCommands[data[0] - 100] = new UVCMD.ControlTargets
                                        {
                                            ID = data[0],
                                            Type = data[1],
                                            SubnetID = data[2],
                                            DeviceID = data[3],
                                            Param1 = data[4],
                                            Param2 = data[5],
                                            Param3 = data[6],
                                            Param4 = data[7]
                                        };
                                    }
                                }
                            }
                        }
                    }
                    else if (this.Type == 3)
                    {
                        EnviroAc enviroAc = null;
                        for (int m = 0; m < this.oColorDLP.MyAC.Count; m++)
                        {
                            if (this.oColorDLP.MyAC[m].ID == pageFlag)
                            {
                                enviroAc = this.oColorDLP.MyAC[m];
                                break;
                            }
                        }
                        if (enviroAc != null)
                        {
                            // For example, an AC page whose grid holds rows for IDs 150 and 151
                            // ends with exactly those two targets, in grid order. An older third
                            // target is gone.
                            enviroAc.addtionalTarget = new List<UVCMD.ControlTargets>();
                            for (int n = 0; n < this.myTagetsView.dgvTarget.RowCount; n++)
                            {
                                byte[] data = this.GetTargetDataFromView(n);
                                if (data != null)
                                {
                                    enviroAc.addtionalTarget.Add(new UVCMD.ControlTargets
                                    {
                                        ID = data[0],
                                        Type = data[1],
                                        SubnetID = data[2],
                                        DeviceID = data[3],
                                        Param1 = data[4],
                                        Param2 = data[5],
                                        Param3 = data[6],
                                        Param4 = data[7]
                                    });
                                }
                            }
                        }
                    }
                }
                else if (this.oEnviroPanel != null)
                {
                    // An empty page text makes this parse throw before anything is written. The
                    // catch at the end only logs it, so the model is left as it was.
                    byte pageFlag = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                    {
                        '-'
                    })[0].ToString()) - 1);
                    if (this.Type == 1)
                    {
                        EnviroMusic enviroMusic = null;
                        for (int i = 0; i < this.oEnviroPanel.MyMusic.Count; i++)
                        {
                            if (this.oEnviroPanel.MyMusic[i].ID == pageFlag)
                            {
                                enviroMusic = this.oEnviroPanel.MyMusic[i];
                                break;
                            }
                        }
                        if (enviroMusic != null)
                        {
                            enviroMusic.Targets = new List<UVCMD.ControlTargets>();
                            for (int j = 0; j < this.myTagetsView.dgvTarget.RowCount; j++)
                            {
                                byte[] data = this.GetTargetDataFromView(j);
                                if (data != null)
                                {
                                    enviroMusic.Targets.Add(new UVCMD.ControlTargets
                                    {
                                        ID = data[0],
                                        Type = data[1],
                                        SubnetID = data[2],
                                        DeviceID = data[3],
                                        Param1 = data[4],
                                        Param2 = data[5],
                                        Param3 = data[6],
                                        Param4 = data[7]
                                    });
                                }
                            }
                        }
                    }
                    else if (this.Type == 2)
                    {
                        EnviroFH enviroFH = null;
                        for (int k = 0; k < this.oEnviroPanel.MyHeat.Count; k++)
                        {
                            if (this.oEnviroPanel.MyHeat[k].ID == pageFlag)
                            {
                                enviroFH = this.oEnviroPanel.MyHeat[k];
                                break;
                            }
                        }
                        if (enviroFH != null)
                        {
                            if (enviroFH.AdvancedCommands == null || enviroFH.AdvancedCommands.Length != 16)
                            {
                                enviroFH.AdvancedCommands = new UVCMD.ControlTargets[16];
                            }
                            // Only the slots named by the rows are replaced. A save under heat
                            // type 0, whose rows carry IDs 100..107, leaves slots 8..15 as they
                            // were.
                            for (int l = 0; l < this.myTagetsView.dgvTarget.RowCount; l++)
                            {
                                byte[] data = this.GetTargetDataFromView(l);
                                if (data != null)
                                {
                                    enviroFH.AdvancedCommands[data[0] - 100] = new UVCMD.ControlTargets
                                    {
                                        ID = data[0],
                                        Type = data[1],
                                        SubnetID = data[2],
                                        DeviceID = data[3],
                                        Param1 = data[4],
                                        Param2 = data[5],
                                        Param3 = data[6],
                                        Param4 = data[7]
                                    };
                                }
                            }
                        }
                    }
                    else if (this.Type == 3)
                    {
                        EnviroAc enviroAc = null;
                        for (int m = 0; m < this.oEnviroPanel.MyAC.Count; m++)
                        {
                            if (this.oEnviroPanel.MyAC[m].ID == pageFlag)
                            {
                                enviroAc = this.oEnviroPanel.MyAC[m];
                                break;
                            }
                        }
                        if (enviroAc != null)
                        {
                            enviroAc.addtionalTarget = new List<UVCMD.ControlTargets>();
                            for (int n = 0; n < this.myTagetsView.dgvTarget.RowCount; n++)
                            {
                                byte[] data = this.GetTargetDataFromView(n);
                                if (data != null)
                                {
                                    enviroAc.addtionalTarget.Add(new UVCMD.ControlTargets
                                    {
                                        ID = data[0],
                                        Type = data[1],
                                        SubnetID = data[2],
                                        DeviceID = data[3],
                                        Param1 = data[4],
                                        Param2 = data[5],
                                        Param3 = data[6],
                                        Param4 = data[7]
                                    });
                                }
                            }
                        }
                    }
                }
                else if (this.oPanel != null)
                {
                    // A plain Panel is written only for music. With any other Type, this branch
                    // changes nothing in the model.
                    if (this.Type == 1)
                    {
                        // DLP and normal panels keep separate music arrays. ShowMusicUVTargets,
                        // loadBuffer and btnRead_Click make the same DLPPanel test to pick one, so
                        // all four methods work on the same array.
                        UVCMD.ControlTargets[] keyTargets = null;
                        if (this.oPanel is DLPPanel)
                        {
                            keyTargets = (this.oPanel as DLPPanel).DLPMusic.KeyTargets;
                        }
                        else
                        {
                            keyTargets = this.oPanel.NormalPanelMusic.KeyTargets;
                        }
                        // A missing array is made as the offline read makes it (each slot's ID
                        // its index) and kept in the panel, so each row finds the slot of its ID.
                        if (keyTargets == null)
                        {
                            keyTargets = new UVCMD.ControlTargets[14];
                            for (byte j = 0; j < keyTargets.Length; j++)
                            {
                                keyTargets[j] = new UVCMD.ControlTargets { ID = j };
                            }
                            if (this.oPanel is DLPPanel)
                            {
                                (this.oPanel as DLPPanel).DLPMusic.KeyTargets = keyTargets;
                            }
                            else
                            {
                                this.oPanel.NormalPanelMusic.KeyTargets = keyTargets;
                            }
                        }
                        for (int i = 0; i < this.myTagetsView.dgvTarget.RowCount; i++)
                        {
                            byte[] data = this.GetTargetDataFromView(i);
                            if (data != null)
                            {
                                for (int j = 0; j < keyTargets.Length; j++)
                                {
                                    if (data[0] == keyTargets[j].ID)
                                    {
                                        keyTargets[j].Type = data[1];
                                        keyTargets[j].SubnetID = data[2];
                                        keyTargets[j].DeviceID = data[3];
                                        keyTargets[j].Param1 = data[4];
                                        keyTargets[j].Param2 = data[5];
                                        keyTargets[j].Param3 = data[6];
                                        keyTargets[j].Param4 = data[7];
                                        break;
                                    }
                                    UVCMD.ControlTargets target = keyTargets[data[0]];
                                    target.ID = data[0];
                                    target.Type = data[1];
                                    target.SubnetID = data[2];
                                    target.DeviceID = data[3];
                                    target.Param1 = data[4];
                                    target.Param2 = data[5];
                                    target.Param3 = data[6];
                                    target.Param4 = data[7];
                                }
                            }
                        }
                    }
                }
                // Runs for music only, for every panel kind, after the model has been written. It
                // is passed the dialog name and DIndex.
                if (this.Type == 1)
                {
                    RENVETOSysPF.sysMusicKeyTargetInfo(this.strName, this.DIndex);
                }
            }
            catch (Exception value)
            {
                Debug.WriteLine(value.ToString());
            }
        }

        /// <summary>
        /// Runs on the worker thread and drains CsConst.TargetsBuf into the grid until either stop
        /// flag is true. Null records are dropped. The loop polls with no wait, so it keeps running
        /// while the queue is empty.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Both flags are static on CsConst and can be set outside this dialog.
                // btnRead_Click clears both before starting the worker, while btnSave_Click clears
                // only isEndDealTargetsBackground. Either flag stops the loop at its next pass.
                while (!CsConst.isStopDealReadTargets)
                {
                    if (CsConst.isEndDealTargetsBackground)
                    {
                        break;
                    }
                    if (CsConst.TargetsBuf.Count > 0)
                    {
                        // CsConst.TargetsBuf is read again on each pass, so if a later Read or
                        // Save assigns a new queue, that queue is the one drained from then on.
                        byte[] array = CsConst.TargetsBuf.Dequeue();
                        if (array != null)
                        {
                            // In music mode, IDs 4..7 are never shown. These are the same IDs for
                            // which the offline read creates no placeholders and leaves the fields
                            // of a plain panel untouched.
                            if (this.Type == 1 && 4 <= array[0] && array[0] <= 7)
                            {
                                continue;
                            }
                            this.showUVInfo(array);
                        }
                    }
                }
            }
            catch (Exception value)
            {
                Debug.WriteLine(value.ToString());
            }
        }

        /// <summary>
        /// Turns an eight-byte record into a grid row. The record order is ID, type, subnet,
        /// device, and Param1..Param4. The type name comes from the database, and SetParams
        /// reformats the four parameter texts for this device type. The method can be called from
        /// either the worker thread or the UI thread.
        /// </summary>
        private void showUVInfo(byte[] arayData)
        {
            try
            {
                string keyName = "";
                // The type text is looked up in the database by the type byte, and SetParams below
                // may still replace it.
                string type = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(arayData[1]));
                string param = arayData[4].ToString();
                string param2 = arayData[5].ToString();
                string param3 = arayData[6].ToString();
                string param4 = arayData[7].ToString();
                // Passing by ref lets SetParams replace any of the five texts. The row is built
                // from the values it leaves.
                RENVETOSysPF.SetParams(ref type, ref param, ref param2, ref param3, ref param4, this.DeviceType);
                int id = arayData[0];
                // IDs 0..13 use the INI key "00" followed by 160 plus the ID; for example, ID 5
                // reads "00165". IDs not covered by any branch get an empty name.
                if (id <= 13)
                {
                    keyName = CsConst.mstrINIDefault.IniReadValue("Public", "00" + (160 + id).ToString(), "");
                }
                else if (100 <= id && id <= 115)
                {
                    // Heat IDs 100..115 form two groups of eight. Within a group, the first four
                    // take the "00034" text and the next four take the "00035" text, each numbered
                    // 1 to 4. For example, ID 106 gives position 6 and the "00035" text with "-3".
                    // ID 110 gives position 2 and the "00034" text with "-3".
                    int heatIndex = (id - 100) % 8;
                    string statusKey = heatIndex < 4 ? "00034" : "00035";
                    keyName = CsConst.mstrINIDefault.IniReadValue("public", statusKey, "") + "-" + (heatIndex % 4 + 1).ToString();
                }
                else if (id == 150)
                {
                    // The two AC IDs show as "1-" with the "00034" text for 150 and "2-" with the
                    // "00035" text for 151.
                    keyName = (id - 149).ToString() + "-" + CsConst.mstrINIDefault.IniReadValue("public", "00034", "");
                }
                else if (id == 151)
                {
                    keyName = (id - 149).ToString() + "-" + CsConst.mstrINIDefault.IniReadValue("public", "00035", "");
                }
                object[] values = new object[]
                {
                    keyName,
                    arayData[2].ToString(),
                    arayData[3].ToString(),
                    type,
                    param,
                    param2,
                    param3,
                    param4
                };
                // Rows from the worker are added on the grid's thread. Invoke blocks the worker
                // until the row is in place, so queue order is kept in the grid.
                if (this.myTagetsView.dgvTarget.InvokeRequired)
                {
                    FlushClient flushClient = new FlushClient(this.ThreadFunction);
                    this.myTagetsView.dgvTarget.Invoke(flushClient, new object[] { values });
                }
                else
                {
                    // When this runs on the UI thread, as it does from loadBuffer, the row is
                    // added directly with no marshalling.
                    this.myTagetsView.dgvTarget.Rows.Add(values);
                }
            }
            catch (Exception value)
            {
                Debug.WriteLine(value.ToString());
            }
        }

        /// <summary>
        /// Runs on the grid's thread through Invoke from showUVInfo. obj carries the eight cell
        /// values of one row, in column order.
        /// </summary>
        private void ThreadFunction(object[] obj)
        {
            this.myTagetsView.dgvTarget.Rows.Add(obj);
        }

        /// <summary>
        /// Reloads the grid for the newly selected page. This is ignored while isSetValue is true.
        /// </summary>
        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSetValue)
            {
                return;
            }
            // loadBuffer may fall back to btnRead_Click, which opens a modal transfer dialog when
            // online. Choosing a page whose model is empty therefore starts a read from the
            // device.
            this.loadBuffer();
        }

        /// <summary>
        /// An empty grid saves nothing, either online or offline. Online, every row is encoded and
        /// queued, null rows included, and then sent. Offline, the grid is written straight into
        /// the model.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.myTagetsView.dgvTarget.RowCount == 0)
            {
                return;
            }
            
            Cursor.Current = Cursors.WaitCursor;
            if (CsConst.MyEditMode == 1)
            {
                // Only the end flag is cleared here. isStopDealReadTargets keeps whatever value a
                // previous read left.
                CsConst.isEndDealTargetsBackground = false;
                // Each save starts a fresh shared queue, and the header built next reads its
                // count.
                CsConst.TargetsBuf = new Queue<byte[]>();
                // The button stays disabled while the rows are encoded and throughout the modal
                // transfer dialog.
                this.btnSave.Enabled = false;
                this.setAllControlVisible(false);
                for (int i = 0; i < this.myTagetsView.dgvTarget.RowCount; i++)
                {
                    // Row i is queued at position i, so queue order matches grid order.
                    byte[] targetDataFromView = this.GetTargetDataFromView(i);
                    CsConst.TargetsBuf.Enqueue(targetDataFromView);
                }
                this.BackGroundSaveTargets();
            }
            else
            {
                if (CsConst.MyEditMode == 0)
                {
                    this.UpdateBuffer();
                }
            }
            // On the online path, BackGroundSaveTargets has already re-enabled the button after
            // its dialog closed. This line covers the offline path.
            this.btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The online save header is 30 bytes. [0] is the subnet and [1] the device. [2..3] hold
        /// 6492 as high and low bytes, 25 and 92. [4..5] hold DeviceType and [6..7] hold DIndex,
        /// each as high then low byte. [8] is 1 and [9] is the queued row count. A count above 255,
        /// or a DeviceType or DIndex above 65535, makes Convert.ToByte throw, and nothing in this
        /// save path catches it.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            if (CsConst.MyEditMode == 1)
            {
                // The list is replaced with a single 30-byte header. Bytes [10] to [29] stay 0 for
                // a save.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] array = new byte[30];
                array[0] = this.SubnetID;
                array[1] = this.DeviceID;
                int num = 6492;
                array[2] = Convert.ToByte(num / 256);
                array[3] = Convert.ToByte(num % 256);
                array[4] = Convert.ToByte(this.DeviceType / 256);
                array[5] = Convert.ToByte(this.DeviceType % 256);
                array[6] = Convert.ToByte(this.DIndex / 256);
                array[7] = Convert.ToByte(this.DIndex % 256);
                array[8] = 1;
                array[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                CsConst.MyUPload2DownLists.Add(array);
                // ShowDialog is modal, so UpdateBuffer below runs only after the transfer dialog
                // has closed, whatever the transfer's result.
                CsConst.MyUpload2Down = 5;
                // Save sets CsConst.MyUpload2Down to 5 and Read sets it to 4, each together with a
                // fresh header list, before the same FrmDownloadShow class is opened.
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                frmDownloadShow.ShowDialog();
                this.btnSave.Enabled = true;
                Cursor.Current = Cursors.Default;
                // This copies the grid into the model as well, so an online save updates the
                // project. Rows that fail to encode are skipped there, just as in an offline save.
                this.UpdateBuffer();
            }
            else
            {
                if (CsConst.MyEditMode == 0)
                {
                    this.UpdateBuffer();
                }
            }
        }

        /// <summary>
        /// Changing the heat type reloads the grid through the same path as a page change.
        /// </summary>
        private void cbHeatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSetValue)
            {
                return;
            }
            // Routing through the page handler checks isSetValue again and then reloads the grid,
            // which now uses the new heat type's slot range.
            this.cbPage_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs on Shown, which comes after Load, so the dropdown is filled after the grid's first
        /// load.
        /// </summary>
        private void FrmUVTargets_Shown(object sender, EventArgs e)
        {
            this.addUVControlType();
        }

        /// <summary>
        /// Clears the grid and fills it from the project model for the current page and Type. When
        /// the model has nothing for that page, it falls back to btnRead_Click. That method reads
        /// from the bus when online, or creates placeholders when offline and then calls this
        /// method again. A plain Panel is handled for music only.
        /// </summary>
        private void loadBuffer()
        {
            try
            {
                // The grid is cleared on every call, so a fallback into btnRead_Click also starts
                // from an empty grid.
                this.myTagetsView.dgvTarget.Rows.Clear();
                // oPanel is tested first here, while UpdateBuffer tests oColorDLP first. At most
                // one of the three is set, so the order changes nothing.
                if (this.oPanel != null)
                {
                    // Types 2 and 3 on a plain Panel leave the grid empty and start no read.
                    if (this.Type == 1)
                    {
                        if (this.oPanel is DLPPanel)
                        {
                            if ((this.oPanel as DLPPanel).DLPMusic.KeyTargets != null && (this.oPanel as DLPPanel).DLPMusic.KeyTargets.Length != 0)
                            {
                                this.ShowMusicUVTargets();
                            }
                            else
                            {
                                this.btnRead_Click(null, null);
                            }
                        }
                        else
                        {
                            if (this.oPanel.NormalPanelMusic.KeyTargets != null && this.oPanel.NormalPanelMusic.KeyTargets.Length != 0)
                            {
                                this.ShowMusicUVTargets();
                            }
                            else
                            {
                                this.btnRead_Click(null, null);
                            }
                        }
                    }
                }
                else
                {
                    if (this.oEnviroPanel != null)
                    {
                        // The page byte is the entry number minus one, as in UpdateBuffer.
                        byte pageFlag = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                        {
                            '-'
                        })[0].ToString()) - 1);
                        if (this.Type == 1)
                        {
                            EnviroMusic enviroMusic = null;
                            for (int i = 0; i < this.oEnviroPanel.MyMusic.Count; i++)
                            {
                                if (this.oEnviroPanel.MyMusic[i].ID == pageFlag)
                                {
                                    enviroMusic = this.oEnviroPanel.MyMusic[i];
                                    break;
                                }
                            }
                            if (enviroMusic != null && enviroMusic.Targets != null && enviroMusic.Targets.Count > 0)
                            {
                                // Each stored target is packed into the eight-byte record order
                                // that showUVInfo expects, so model rows and rows read from the
                                // bus are formatted by the same code.
                                for (int j = 0; j < enviroMusic.Targets.Count; j++)
                                {
                                    byte[] arayData = new byte[]
                                    {
                                        enviroMusic.Targets[j].ID,
                                        enviroMusic.Targets[j].Type,
                                        enviroMusic.Targets[j].SubnetID,
                                        enviroMusic.Targets[j].DeviceID,
                                        enviroMusic.Targets[j].Param1,
                                        enviroMusic.Targets[j].Param2,
                                        enviroMusic.Targets[j].Param3,
                                        enviroMusic.Targets[j].Param4
                                    };
                                    this.showUVInfo(arayData);
                                }
                            }
                            else
                            {
                                // Offline, btnRead_Click adds placeholders for this page and calls
                                // loadBuffer again. The list is then non-empty, so the fallback
                                // happens only once. The heat and AC fallbacks end the same way,
                                // because the placeholders they add pass the checks here.
                                this.btnRead_Click(null, null);
                            }
                        }
                        else
                        {
                            if (this.Type == 2)
                            {
                                EnviroFH enviroFH = null;
                                for (int k = 0; k < this.oEnviroPanel.MyHeat.Count; k++)
                                {
                                    if (this.oEnviroPanel.MyHeat[k].ID == pageFlag)
                                    {
                                        enviroFH = this.oEnviroPanel.MyHeat[k];
                                        break;
                                    }
                                }
                                if (enviroFH != null && enviroFH.AdvancedCommands != null)
                                {
                                    if (this.cbHeatType.SelectedIndex == 0)
                                    {
                                        // Heat type 0 is shown from the model only when slot 0
                                        // holds ID 100, and then slots 0..7 are shown. Heat type 1
                                        // needs slot 8 to hold ID 108 and shows slots 8 to the
                                        // end. Anything else falls back to Read.
                                        if (enviroFH.AdvancedCommands.Length >= 8 && enviroFH.AdvancedCommands[0] != null && enviroFH.AdvancedCommands[0].ID == 100)
                                        {
                                            // Slots 0..7 are read without null checks. A null slot
                                            // throws, the catch ends the load, and the rows added
                                            // before it stay in the grid.
                                            for (int l = 0; l < 8; l++)
                                            {
                                                byte[] arayData2 = new byte[]
                                                {
                                                    enviroFH.AdvancedCommands[l].ID,
                                                    enviroFH.AdvancedCommands[l].Type,
                                                    enviroFH.AdvancedCommands[l].SubnetID,
                                                    enviroFH.AdvancedCommands[l].DeviceID,
                                                    enviroFH.AdvancedCommands[l].Param1,
                                                    enviroFH.AdvancedCommands[l].Param2,
                                                    enviroFH.AdvancedCommands[l].Param3,
                                                    enviroFH.AdvancedCommands[l].Param4
                                                };
                                                this.showUVInfo(arayData2);
                                            }
                                        }
                                        else
                                        {
                                            this.btnRead_Click(null, null);
                                        }
                                    }
                                    else
                                    {
                                        if (this.cbHeatType.SelectedIndex == 1)
                                        {
                                            if (enviroFH.AdvancedCommands.Length >= 16 && enviroFH.AdvancedCommands[8] != null && enviroFH.AdvancedCommands[8].ID == 108)
                                            {
                                                // Heat type 1 shows slot 8 through the last slot,
                                                // which is 8..15 in a 16-slot array.
                                                for (int m = 8; m < enviroFH.AdvancedCommands.Length; m++)
                                                {
                                                    byte[] arayData3 = new byte[]
                                                    {
                                                        enviroFH.AdvancedCommands[m].ID,
                                                        enviroFH.AdvancedCommands[m].Type,
                                                        enviroFH.AdvancedCommands[m].SubnetID,
                                                        enviroFH.AdvancedCommands[m].DeviceID,
                                                        enviroFH.AdvancedCommands[m].Param1,
                                                        enviroFH.AdvancedCommands[m].Param2,
                                                        enviroFH.AdvancedCommands[m].Param3,
                                                        enviroFH.AdvancedCommands[m].Param4
                                                    };
                                                    this.showUVInfo(arayData3);
                                                }
                                            }
                                            else
                                            {
                                                this.btnRead_Click(null, null);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing heat entry or a null slot array also falls back to
                                    // Read, which offline creates both.
                                    this.btnRead_Click(null, null);
                                }
                            }
                            else
                            {
                                if (this.Type == 3)
                                {
                                    EnviroAc enviroAc = null;
                                    for (int n = 0; n < this.oEnviroPanel.MyAC.Count; n++)
                                    {
                                        if (this.oEnviroPanel.MyAC[n].ID == pageFlag)
                                        {
                                            enviroAc = this.oEnviroPanel.MyAC[n];
                                            break;
                                        }
                                    }
                                    if (enviroAc != null && enviroAc.addtionalTarget != null && enviroAc.addtionalTarget.Count > 0)
                                    {
                                        for (int num = 0; num < enviroAc.addtionalTarget.Count; num++)
                                        {
                                            byte[] arayData4 = new byte[]
                                            {
                                                enviroAc.addtionalTarget[num].ID,
                                                enviroAc.addtionalTarget[num].Type,
                                                enviroAc.addtionalTarget[num].SubnetID,
                                                enviroAc.addtionalTarget[num].DeviceID,
                                                enviroAc.addtionalTarget[num].Param1,
                                                enviroAc.addtionalTarget[num].Param2,
                                                enviroAc.addtionalTarget[num].Param3,
                                                enviroAc.addtionalTarget[num].Param4
                                            };
                                            this.showUVInfo(arayData4);
                                        }
                                    }
                                    else
                                    {
                                        this.btnRead_Click(null, null);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The ColorDLP branch mirrors the EnviroPanel branch above: it reads the
                        // page byte, looks up the entry by ID, and falls back to Read in the same
                        // cases. Only the source lists differ.
                        if (this.oColorDLP != null)
                        {
                            // For ColorDLP, the entry is "1".."9", so this equals SelectedIndex.
                            byte pageFlag = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                            {
                                '-'
                            })[0].ToString()) - 1);
                            if (this.Type == 1)
                            {
                                EnviroMusic enviroMusic = null;
                                for (int i = 0; i < this.oColorDLP.MyMusic.Count; i++)
                                {
                                    if (this.oColorDLP.MyMusic[i].ID == pageFlag)
                                    {
                                        enviroMusic = this.oColorDLP.MyMusic[i];
                                        break;
                                    }
                                }
                                if (enviroMusic != null && enviroMusic.Targets != null && enviroMusic.Targets.Count > 0)
                                {
                                    for (int j = 0; j < enviroMusic.Targets.Count; j++)
                                    {
                                        byte[] arayData = new byte[]
                                        {
                                            enviroMusic.Targets[j].ID,
                                            enviroMusic.Targets[j].Type,
                                            enviroMusic.Targets[j].SubnetID,
                                            enviroMusic.Targets[j].DeviceID,
                                            enviroMusic.Targets[j].Param1,
                                            enviroMusic.Targets[j].Param2,
                                            enviroMusic.Targets[j].Param3,
                                            enviroMusic.Targets[j].Param4
                                        };
                                        this.showUVInfo(arayData);
                                    }
                                }
                                else
                                {
                                    this.btnRead_Click(null, null);
                                }
                            }
                            else
                            {
                                if (this.Type == 2)
                                {
                                    EnviroFH enviroFH = null;
                                    for (int k = 0; k < this.oColorDLP.MyHeat.Count; k++)
                                    {
                                        if (this.oColorDLP.MyHeat[k].ID == pageFlag)
                                        {
                                            enviroFH = this.oColorDLP.MyHeat[k];
                                            break;
                                        }
                                    }
                                    if (enviroFH != null && enviroFH.AdvancedCommands != null)
                                    {
                                        if (this.cbHeatType.SelectedIndex == 0)
                                        {
                                            if (enviroFH.AdvancedCommands.Length >= 8 && enviroFH.AdvancedCommands[0] != null && enviroFH.AdvancedCommands[0].ID == 100)
                                            {
                                                for (int l = 0; l < 8; l++)
                                                {
                                                    byte[] arayData2 = new byte[]
                                                    {
                                                        enviroFH.AdvancedCommands[l].ID,
                                                        enviroFH.AdvancedCommands[l].Type,
                                                        enviroFH.AdvancedCommands[l].SubnetID,
                                                        enviroFH.AdvancedCommands[l].DeviceID,
                                                        enviroFH.AdvancedCommands[l].Param1,
                                                        enviroFH.AdvancedCommands[l].Param2,
                                                        enviroFH.AdvancedCommands[l].Param3,
                                                        enviroFH.AdvancedCommands[l].Param4
                                                    };
                                                    this.showUVInfo(arayData2);
                                                }
                                            }
                                            else
                                            {
                                                this.btnRead_Click(null, null);
                                            }
                                        }
                                        else
                                        {
                                            if (this.cbHeatType.SelectedIndex == 1)
                                            {
                                                if (enviroFH.AdvancedCommands.Length >= 16 && enviroFH.AdvancedCommands[8] != null && enviroFH.AdvancedCommands[8].ID == 108)
                                                {
                                                    for (int m = 8; m < enviroFH.AdvancedCommands.Length; m++)
                                                    {
                                                        byte[] arayData3 = new byte[]
                                                        {
                                                            enviroFH.AdvancedCommands[m].ID,
                                                            enviroFH.AdvancedCommands[m].Type,
                                                            enviroFH.AdvancedCommands[m].SubnetID,
                                                            enviroFH.AdvancedCommands[m].DeviceID,
                                                            enviroFH.AdvancedCommands[m].Param1,
                                                            enviroFH.AdvancedCommands[m].Param2,
                                                            enviroFH.AdvancedCommands[m].Param3,
                                                            enviroFH.AdvancedCommands[m].Param4
                                                        };
                                                        this.showUVInfo(arayData3);
                                                    }
                                                }
                                                else
                                                {
                                                    this.btnRead_Click(null, null);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.btnRead_Click(null, null);
                                    }
                                }
                                else
                                {
                                    if (this.Type == 3)
                                    {
                                        EnviroAc enviroAc = null;
                                        for (int n = 0; n < this.oColorDLP.MyAC.Count; n++)
                                        {
                                            if (this.oColorDLP.MyAC[n].ID == pageFlag)
                                            {
                                                enviroAc = this.oColorDLP.MyAC[n];
                                                break;
                                            }
                                        }
                                        if (enviroAc != null && enviroAc.addtionalTarget != null && enviroAc.addtionalTarget.Count > 0)
                                        {
                                            for (int num = 0; num < enviroAc.addtionalTarget.Count; num++)
                                            {
                                                byte[] arayData4 = new byte[]
                                                {
                                                    enviroAc.addtionalTarget[num].ID,
                                                    enviroAc.addtionalTarget[num].Type,
                                                    enviroAc.addtionalTarget[num].SubnetID,
                                                    enviroAc.addtionalTarget[num].DeviceID,
                                                    enviroAc.addtionalTarget[num].Param1,
                                                    enviroAc.addtionalTarget[num].Param2,
                                                    enviroAc.addtionalTarget[num].Param3,
                                                    enviroAc.addtionalTarget[num].Param4
                                                };
                                                this.showUVInfo(arayData4);
                                            }
                                        }
                                        else
                                        {
                                            this.btnRead_Click(null, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception value)
            {
                // Any exception, such as an unparsable page text, goes only to the debug output
                // and leaves whatever rows were added before it.
                Debug.WriteLine(value.ToString());
            }
        }

        /// <summary>
        /// Online, this resets the shared flags and queue, clears the grid, starts the worker, and
        /// then opens the transfer dialog so that records are shown as they arrive. Offline, it
        /// adds placeholder targets to the model for the current page and reloads the grid.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                // Clearing both flags lets the new worker's loop run. Either flag left true would
                // end the loop at once and complete the worker before any record arrives.
                CsConst.isStopDealReadTargets = false;
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<byte[]>();
                this.myTagetsView.dgvTarget.Rows.Clear();
                this.setAllControlVisible(false);
                // A page must be selected before the header is built, because byte [14] is taken
                // from it.
                if (this.cbPage.Items.Count > 0 && this.cbPage.SelectedIndex < 0)
                {
                    this.cbPage.SelectedIndex = 0;
                }
                // The worker field is static and shared by every open dialog. Each read replaces
                // it without cancelling the previous one.
                SearchDevices = new BackgroundWorker();
                // The handlers are attached to each new worker, so they belong to this dialog and
                // this read only.
                SearchDevices.DoWork += new DoWorkEventHandler(this.calculationWorker_DoWork);
                SearchDevices.WorkerReportsProgress = true;
                SearchDevices.WorkerSupportsCancellation = true;
                SearchDevices.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.calculationWorker_RunWorkerCompleted);
                // The worker starts before the header list and the transfer dialog exist, so it
                // may already be polling the empty queue.
                SearchDevices.RunWorkerAsync();
                Cursor.Current = Cursors.Default;
                // The online read header uses the same layout, with 6490 giving bytes 25 and 90.
                // [8] and [9] hold the first and last target ID requested: 0..11 for music,
                // 100..107 or 108..115 for heat, and 150..151 for AC. [14] holds the page byte,
                // and [12] stays 0.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] array = new byte[30];
                array[0] = this.SubnetID;
                array[1] = this.DeviceID;
                int num = 6490;
                array[2] = Convert.ToByte(num / 256);
                array[3] = Convert.ToByte(num % 256);
                array[4] = Convert.ToByte(this.DeviceType / 256);
                array[5] = Convert.ToByte(this.DeviceType % 256);
                array[6] = Convert.ToByte(this.DIndex / 256);
                array[7] = Convert.ToByte(this.DIndex % 256);
                // If Type is not 1..3, or no heat type is selected, the requested range stays
                // 0..0.
                array[8] = 0;
                array[9] = 0;
                if (this.Type == 1)
                {
                    array[8] = 0;
                    array[9] = 11;
                }
                else
                {
                    if (this.Type == 2)
                    {
                        if (this.cbHeatType.SelectedIndex == 0)
                        {
                            array[8] = 100;
                            array[9] = 107;
                        }
                        else
                        {
                            if (this.cbHeatType.SelectedIndex == 1)
                            {
                                array[8] = 108;
                                array[9] = 115;
                            }
                        }
                    }
                    else
                    {
                        if (this.Type == 3)
                        {
                            array[8] = 150;
                            array[9] = 151;
                        }
                    }
                }
                array[10] = 27;
                array[11] = 1;
                array[13] = 1;
                if (this.oColorDLP != null)
                {
                    // For a ColorDLP the list always has nine entries, so after the selection
                    // above this value is in 0..8.
                    array[14] = Convert.ToByte(this.cbPage.SelectedIndex);
                }
                else
                {
                    if (this.oEnviroPanel != null)
                    {
                        // For a plain Panel, neither branch runs and [14] stays 0.
                        array[14] = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                        {
                            '-'
                        })[0].ToString()) - 1);
                    }
                }
                CsConst.MyUPload2DownLists.Add(array);
                // ShowDialog blocks this thread until the transfer dialog closes, while the worker
                // fills the grid.
                CsConst.MyUpload2Down = 4;
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                // Rows that the worker marshals with Invoke are processed by the message loop that
                // this modal dialog runs.
                frmDownloadShow.ShowDialog();
            }
            else
            {
                // When MyEditMode is neither 0 nor 1, Read does nothing at all.
                if (CsConst.MyEditMode == 0)
                {
                    if (this.oColorDLP != null)
                    {
                        // The page byte is the entry number minus one, matching the page IDs
                        // searched below.
                        byte pageFlag = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                        {
                            '-'
                        })[0].ToString()) - 1);
                        if (this.Type == 1)
                        {
                            EnviroMusic enviroMusic = null;
                            for (int i = 0; i < this.oColorDLP.MyMusic.Count; i++)
                            {
                                if (this.oColorDLP.MyMusic[i].ID == pageFlag)
                                {
                                    enviroMusic = this.oColorDLP.MyMusic[i];
                                    break;
                                }
                            }
                            // A page with no entry yet gets one (its ID the page byte), so the
                            // placeholders below are kept and the reload finds them, as for heat and AC.
                            if (enviroMusic == null)
                            {
                                enviroMusic = new EnviroMusic { ID = pageFlag };
                                this.oColorDLP.MyMusic.Add(enviroMusic);
                            }
                            // Adds a zeroed entry for each missing music ID among 0..3 and 8..11,
                            // and never adds IDs 4..7. Entries already present are kept, and new
                            // ones go at the end of the list.
                            if (enviroMusic != null)
                            {
                                if (enviroMusic.Targets == null)
                                {
                                    enviroMusic.Targets = new List<UVCMD.ControlTargets>();
                                }
                                byte b = 0;
                                while (b < 12)
                                {
                                    bool flag = true;
                                    if (b < 4 || b > 7)
                                    {
                                        for (byte b2 = 0; b2 < (byte)enviroMusic.Targets.Count; b2 += 1)
                                        {
                                            if (enviroMusic.Targets[b2].ID == b)
                                            {
                                                flag = false;
                                                break;
                                            }
                                        }
                                        if (flag)
                                        {
                                            UVCMD.ControlTargets controlTargets = new UVCMD.ControlTargets();
                                            controlTargets.ID = b;
                                            controlTargets.Type = 0;
                                            controlTargets.SubnetID = 0;
                                            controlTargets.DeviceID = 0;
                                            controlTargets.Param1 = 0;
                                            controlTargets.Param2 = 0;
                                            controlTargets.Param3 = 0;
                                            controlTargets.Param4 = 0;
                                            enviroMusic.Targets.Add(controlTargets);
                                        }
                                    }
                                    b += 1;
                                }
                            }
                        }
                        else
                        {
                            if (this.Type == 2)
                            {
                                EnviroFH enviroFH = null;
                                for (int j = 0; j < this.oColorDLP.MyHeat.Count; j++)
                                {
                                    if (this.oColorDLP.MyHeat[j].ID == pageFlag)
                                    {
                                        enviroFH = this.oColorDLP.MyHeat[j];
                                        break;
                                    }
                                }
                                if (enviroFH == null)
                                {
                                    enviroFH = new EnviroFH { ID = pageFlag };
                                    this.oColorDLP.MyHeat.Add(enviroFH);
                                }
                                // Unlike music and AC, which only add the IDs that are missing,
                                // this resets all sixteen heat slots to ID 100 plus the index with
                                // every field zero. Any heat targets already stored for this page
                                // are discarded, for both heat types.
                                if (enviroFH != null)
                                {
                                    if (enviroFH.AdvancedCommands == null || enviroFH.AdvancedCommands.Length != 16)
                                    {
                                        enviroFH.AdvancedCommands = new UVCMD.ControlTargets[16];
                                    }
                                    for (byte b3 = 0; b3 <= 15; b3 += 1)
                                    {
                                        enviroFH.AdvancedCommands[b3] = new UVCMD.ControlTargets();
                                        enviroFH.AdvancedCommands[b3].ID = Convert.ToByte(100 + b3);
                                        enviroFH.AdvancedCommands[b3].Type = 0;
                                        enviroFH.AdvancedCommands[b3].SubnetID = 0;
                                        enviroFH.AdvancedCommands[b3].DeviceID = 0;
                                        enviroFH.AdvancedCommands[b3].Param1 = 0;
                                        enviroFH.AdvancedCommands[b3].Param2 = 0;
                                        enviroFH.AdvancedCommands[b3].Param3 = 0;
                                        enviroFH.AdvancedCommands[b3].Param4 = 0;
                                    }
                                }
                            }
                            else
                            {
                                if (this.Type == 3)
                                {
                                    EnviroAc enviroAc = null;
                                    for (int k = 0; k < this.oColorDLP.MyAC.Count; k++)
                                    {
                                        if (this.oColorDLP.MyAC[k].ID == pageFlag)
                                        {
                                            enviroAc = this.oColorDLP.MyAC[k];
                                            break;
                                        }
                                    }
                                    if (enviroAc == null)
                                    {
                                        enviroAc = new EnviroAc { ID = pageFlag };
                                        this.oColorDLP.MyAC.Add(enviroAc);
                                    }
                                    if (enviroAc != null)
                                    {
                                        if (enviroAc.addtionalTarget == null)
                                        {
                                            enviroAc.addtionalTarget = new List<UVCMD.ControlTargets>();
                                        }
                                        // Adds a zeroed target for each of IDs 150 and 151 that is
                                        // missing, and keeps entries already present.
                                        for (byte num = 150; num < 152; num += 1)
                                        {
                                            bool flag = true;
                                            for (byte b4 = 0; b4 < (byte)enviroAc.addtionalTarget.Count; b4 += 1)
                                            {
                                                if (enviroAc.addtionalTarget[b4].ID == num)
                                                {
                                                    flag = false;
                                                    break;
                                                }
                                            }
                                            if (flag)
                                            {
                                                UVCMD.ControlTargets controlTargets2 = new UVCMD.ControlTargets();
                                                controlTargets2.ID = num;
                                                controlTargets2.Type = 0;
                                                controlTargets2.SubnetID = 0;
                                                controlTargets2.DeviceID = 0;
                                                controlTargets2.Param1 = 0;
                                                controlTargets2.Param2 = 0;
                                                controlTargets2.Param3 = 0;
                                                controlTargets2.Param4 = 0;
                                                enviroAc.addtionalTarget.Add(controlTargets2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.oEnviroPanel != null)
                        {
                            // This is the same page byte as in loadBuffer. The entry "5-(In
                            // Page-1)" gives 4, so the placeholders go to the music, heat or AC
                            // entry with ID 4.
                            byte pageFlag = Convert.ToByte(Convert.ToInt32(this.cbPage.Text.Split(new char[]
                            {
                                '-'
                            })[0].ToString()) - 1);
                            if (this.Type == 1)
                            {
                                EnviroMusic enviroMusic = null;
                                for (int l = 0; l < this.oEnviroPanel.MyMusic.Count; l++)
                                {
                                    if (this.oEnviroPanel.MyMusic[l].ID == pageFlag)
                                    {
                                        enviroMusic = this.oEnviroPanel.MyMusic[l];
                                        break;
                                    }
                                }
                                if (enviroMusic == null)
                                {
                                    enviroMusic = new EnviroMusic { ID = pageFlag };
                                    this.oEnviroPanel.MyMusic.Add(enviroMusic);
                                }
                                if (enviroMusic != null)
                                {
                                    if (enviroMusic.Targets == null)
                                    {
                                        enviroMusic.Targets = new List<UVCMD.ControlTargets>();
                                    }
                                    byte b5 = 0;
                                    while (b5 < 12)
                                    {
                                        bool flag = true;
                                        if (b5 < 4 || b5 > 7)
                                        {
                                            for (byte b6 = 0; b6 < (byte)enviroMusic.Targets.Count; b6 += 1)
                                            {
                                                if (enviroMusic.Targets[b6].ID == b5)
                                                {
                                                    flag = false;
                                                    break;
                                                }
                                            }
                                            if (flag)
                                            {
                                                UVCMD.ControlTargets controlTargets3 = new UVCMD.ControlTargets();
                                                controlTargets3.ID = b5;
                                                controlTargets3.Type = 0;
                                                controlTargets3.SubnetID = 0;
                                                controlTargets3.DeviceID = 0;
                                                controlTargets3.Param1 = 0;
                                                controlTargets3.Param2 = 0;
                                                controlTargets3.Param3 = 0;
                                                controlTargets3.Param4 = 0;
                                                enviroMusic.Targets.Add(controlTargets3);
                                            }
                                        }
                                        b5 += 1;
                                    }
                                }
                            }
                            else
                            {
                                if (this.Type == 2)
                                {
                                    EnviroFH enviroFH = null;
                                    for (int m = 0; m < this.oEnviroPanel.MyHeat.Count; m++)
                                    {
                                        if (this.oEnviroPanel.MyHeat[m].ID == pageFlag)
                                        {
                                            enviroFH = this.oEnviroPanel.MyHeat[m];
                                            break;
                                        }
                                    }
                                    if (enviroFH == null)
                                    {
                                        enviroFH = new EnviroFH { ID = pageFlag };
                                        this.oEnviroPanel.MyHeat.Add(enviroFH);
                                    }
                                    if (enviroFH != null)
                                    {
                                        if (enviroFH.AdvancedCommands == null || enviroFH.AdvancedCommands.Length != 16)
                                        {
                                            enviroFH.AdvancedCommands = new UVCMD.ControlTargets[16];
                                        }
                                        for (byte b7 = 0; b7 <= 15; b7 += 1)
                                        {
                                            enviroFH.AdvancedCommands[b7] = new UVCMD.ControlTargets();
                                            enviroFH.AdvancedCommands[b7].ID = Convert.ToByte(100 + b7);
                                            enviroFH.AdvancedCommands[b7].Type = 0;
                                            enviroFH.AdvancedCommands[b7].SubnetID = 0;
                                            enviroFH.AdvancedCommands[b7].DeviceID = 0;
                                            enviroFH.AdvancedCommands[b7].Param1 = 0;
                                            enviroFH.AdvancedCommands[b7].Param2 = 0;
                                            enviroFH.AdvancedCommands[b7].Param3 = 0;
                                            enviroFH.AdvancedCommands[b7].Param4 = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.Type == 3)
                                    {
                                        EnviroAc enviroAc = null;
                                        for (int n = 0; n < this.oEnviroPanel.MyAC.Count; n++)
                                        {
                                            if (this.oEnviroPanel.MyAC[n].ID == pageFlag)
                                            {
                                                enviroAc = this.oEnviroPanel.MyAC[n];
                                                break;
                                            }
                                        }
                                        if (enviroAc == null)
                                        {
                                            enviroAc = new EnviroAc { ID = pageFlag };
                                            this.oEnviroPanel.MyAC.Add(enviroAc);
                                        }
                                        if (enviroAc != null)
                                        {
                                            if (enviroAc.addtionalTarget == null)
                                            {
                                                enviroAc.addtionalTarget = new List<UVCMD.ControlTargets>();
                                            }
                                            for (byte num2 = 150; num2 < 152; num2 += 1)
                                            {
                                                bool flag = true;
                                                for (byte b8 = 0; b8 < (byte)enviroAc.addtionalTarget.Count; b8 += 1)
                                                {
                                                    if (enviroAc.addtionalTarget[b8].ID == num2)
                                                    {
                                                        flag = false;
                                                        break;
                                                    }
                                                }
                                                if (flag)
                                                {
                                                    UVCMD.ControlTargets controlTargets4 = new UVCMD.ControlTargets();
                                                    controlTargets4.ID = num2;
                                                    controlTargets4.Type = 0;
                                                    controlTargets4.SubnetID = 0;
                                                    controlTargets4.DeviceID = 0;
                                                    controlTargets4.Param1 = 0;
                                                    controlTargets4.Param2 = 0;
                                                    controlTargets4.Param3 = 0;
                                                    controlTargets4.Param4 = 0;
                                                    enviroAc.addtionalTarget.Add(controlTargets4);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.oPanel != null)
                            {
                                if (this.Type == 1)
                                {
                                    UVCMD.ControlTargets[] array2 = null;
                                    if (this.oPanel is DLPPanel)
                                    {
                                        array2 = (this.oPanel as DLPPanel).DLPMusic.KeyTargets;
                                    }
                                    else
                                    {
                                        array2 = this.oPanel.NormalPanelMusic.KeyTargets;
                                    }
                                    // A null array, or one whose length is not 14, is replaced in
                                    // the panel by a new array of 14. Every slot gets its index as
                                    // its ID. Slots 4..7 keep their other fields, and all other
                                    // slots are zeroed.
                                    if (array2 == null || array2.Length != 14)
                                    {
                                        array2 = new UVCMD.ControlTargets[14];
                                        if (this.oPanel is DLPPanel)
                                        {
                                            (this.oPanel as DLPPanel).DLPMusic.KeyTargets = array2;
                                        }
                                        else
                                        {
                                            this.oPanel.NormalPanelMusic.KeyTargets = array2;
                                        }
                                    }
                                    // A byte counter is enough here because the array always has
                                    // 14 slots at this point.
                                    byte b9 = 0;
                                    while (b9 < array2.Length)
                                    {
                                        if (array2[b9] == null)
                                        {
                                            array2[b9] = new UVCMD.ControlTargets();
                                        }
                                        array2[b9].ID = b9;
                                        if (b9 < 4 || b9 > 7)
                                        {
                                            array2[b9].Type = 0;
                                            array2[b9].SubnetID = 0;
                                            array2[b9].DeviceID = 0;
                                            array2[b9].Param1 = 0;
                                            array2[b9].Param2 = 0;
                                            array2[b9].Param3 = 0;
                                            array2[b9].Param4 = 0;
                                        }
                                        b9 += 1;
                                    }
                                }
                            }
                        }
                    }
                    // Reloads the grid from the model now that the placeholders exist.
                    this.loadBuffer();
                    this.myTagetsView.setAllControlVisible(false);
                }
            }
        }

        /// <summary>
        /// On every close, saved or not, the grid is passed to
        /// CopyCMDToPublicBufferWaitPasteOrCopyToGrid.
        /// </summary>
        private void FrmUVTargets_FormClosing(object sender, FormClosingEventArgs e)
        {
            RENVETOSysPF.CopyCMDToPublicBufferWaitPasteOrCopyToGrid(this.myTagetsView.dgvTarget);
        }

        /// <summary>
        /// InitializeComponent leaves components null, so only base.Dispose does work here. It also
        /// disposes the controls on the form, including the docked TargetsView.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top group with the subnet, device, name, page and heat-type controls. Below it
        /// is a filling group whose pnlTarget hosts the targets view, above a bottom strip with
        /// Read and Save. It wires both combo handlers, both buttons and the form's Load, Shown and
        /// FormClosing events. pnlTarget stays empty until the second constructor docks a view into
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpTarget = new GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRead = new Button();
            this.btnSave = new Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpBasic = new GroupBox();
            this.cbHeatType = new ComboBox();
            this.lbType = new Label();
            this.cbPage = new ComboBox();
            this.lbPage = new Label();
            this.lbRemarkValue = new Label();
            this.lbRemark = new Label();
            this.lbDevValue = new Label();
            this.lbDev = new Label();
            this.lbSubValue = new Label();
            this.lbSub = new Label();
            this.panel2.SuspendLayout();
            this.grpTarget.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpBasic.SuspendLayout();
            base.SuspendLayout();
            this.panel2.Controls.Add(this.grpTarget);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(998, 368);
            this.panel2.TabIndex = 5;
            this.grpTarget.BackgroundImageLayout = ImageLayout.Zoom;
            this.grpTarget.Controls.Add(this.panel4);
            this.grpTarget.Controls.Add(this.panel3);
            this.grpTarget.Dock = DockStyle.Fill;
            this.grpTarget.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpTarget.Location = new Point(0, 0);
            this.grpTarget.Name = "grpTarget";
            this.grpTarget.Size = new Size(998, 368);
            this.grpTarget.TabIndex = 0;
            this.grpTarget.TabStop = false;
            this.grpTarget.Text = "Targets";
            this.panel4.Controls.Add(this.pnlTarget);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(3, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(992, 308);
            this.panel4.TabIndex = 1;
            this.pnlTarget.Dock = DockStyle.Fill;
            this.pnlTarget.Font = new Font("Calibri", 10f);
            this.pnlTarget.Location = new Point(0, 0);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new Size(992, 308);
            this.pnlTarget.TabIndex = 3;
            this.panel3.Controls.Add(this.btnRead);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Font = new Font("Calibri", 12f);
            this.panel3.Location = new Point(3, 326);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(992, 39);
            this.panel3.TabIndex = 0;
            this.btnRead.Font = new Font("Calibri", 10f);
            this.btnRead.Location = new Point(327, 7);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(140, 32);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read";
            this.btnRead.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnSave.Font = new Font("Calibri", 10f);
            this.btnSave.Location = new Point(499, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.panel1.Controls.Add(this.grpBasic);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(998, 78);
            this.panel1.TabIndex = 4;
            this.grpBasic.BackgroundImageLayout = ImageLayout.Zoom;
            this.grpBasic.Controls.Add(this.cbHeatType);
            this.grpBasic.Controls.Add(this.lbType);
            this.grpBasic.Controls.Add(this.cbPage);
            this.grpBasic.Controls.Add(this.lbPage);
            this.grpBasic.Controls.Add(this.lbRemarkValue);
            this.grpBasic.Controls.Add(this.lbRemark);
            this.grpBasic.Controls.Add(this.lbDevValue);
            this.grpBasic.Controls.Add(this.lbDev);
            this.grpBasic.Controls.Add(this.lbSubValue);
            this.grpBasic.Controls.Add(this.lbSub);
            this.grpBasic.Dock = DockStyle.Fill;
            this.grpBasic.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpBasic.Location = new Point(0, 0);
            this.grpBasic.Name = "grpBasic";
            this.grpBasic.Size = new Size(998, 78);
            this.grpBasic.TabIndex = 0;
            this.grpBasic.TabStop = false;
            this.grpBasic.Text = "Basic information";
            this.cbHeatType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHeatType.Font = new Font("Calibri", 10f);
            this.cbHeatType.FormattingEnabled = true;
            this.cbHeatType.Location = new Point(428, 45);
            this.cbHeatType.Name = "cbHeatType";
            this.cbHeatType.Size = new Size(121, 23);
            this.cbHeatType.TabIndex = 14;
            this.cbHeatType.SelectedIndexChanged += new EventHandler(this.cbHeatType_SelectedIndexChanged);
            this.lbType.AutoSize = true;
            this.lbType.Font = new Font("Calibri", 10f);
            this.lbType.Location = new Point(353, 48);
            this.lbType.Name = "lbType";
            this.lbType.Size = new Size(38, 17);
            this.lbType.TabIndex = 13;
            this.lbType.Text = "Type:";
            this.cbPage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPage.Font = new Font("Calibri", 10f);
            this.cbPage.FormattingEnabled = true;
            this.cbPage.Location = new Point(193, 45);
            this.cbPage.Name = "cbPage";
            this.cbPage.Size = new Size(121, 23);
            this.cbPage.TabIndex = 12;
            this.cbPage.SelectedIndexChanged += new EventHandler(this.cbPage_SelectedIndexChanged);
            this.lbPage.Font = new Font("Calibri", 10f);
            this.lbPage.Location = new Point(8, 48);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new Size(179, 19);
            this.lbPage.TabIndex = 11;
            this.lbPage.Text = "Current selected page:";
            this.lbRemarkValue.AutoSize = true;
            this.lbRemarkValue.Font = new Font("Calibri", 10f);
            this.lbRemarkValue.Location = new Point(414, 18);
            this.lbRemarkValue.Name = "lbRemarkValue";
            this.lbRemarkValue.Size = new Size(26, 17);
            this.lbRemarkValue.TabIndex = 5;
            this.lbRemarkValue.Text = "      ";
            this.lbRemark.AutoSize = true;
            this.lbRemark.Font = new Font("Calibri", 10f);
            this.lbRemark.Location = new Point(351, 18);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(46, 17);
            this.lbRemark.TabIndex = 4;
            this.lbRemark.Text = "Name:";
            this.lbDevValue.AutoSize = true;
            this.lbDevValue.Font = new Font("Calibri", 10f);
            this.lbDevValue.Location = new Point(250, 18);
            this.lbDevValue.Name = "lbDevValue";
            this.lbDevValue.Size = new Size(15, 17);
            this.lbDevValue.TabIndex = 3;
            this.lbDevValue.Text = "0";
            this.lbDev.AutoSize = true;
            this.lbDev.Font = new Font("Calibri", 10f);
            this.lbDev.Location = new Point(173, 18);
            this.lbDev.Name = "lbDev";
            this.lbDev.Size = new Size(66, 17);
            this.lbDev.TabIndex = 2;
            this.lbDev.Text = "Device ID:";
            this.lbSubValue.AutoSize = true;
            this.lbSubValue.Font = new Font("Calibri", 10f);
            this.lbSubValue.Location = new Point(83, 18);
            this.lbSubValue.Name = "lbSubValue";
            this.lbSubValue.Size = new Size(15, 17);
            this.lbSubValue.TabIndex = 1;
            this.lbSubValue.Text = "0";
            this.lbSub.AutoSize = true;
            this.lbSub.Font = new Font("Calibri", 10f);
            this.lbSub.Location = new Point(6, 18);
            this.lbSub.Name = "lbSub";
            this.lbSub.Size = new Size(67, 17);
            this.lbSub.TabIndex = 0;
            this.lbSub.Text = "Subnet ID:";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.ClientSize = new Size(998, 446);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "FrmUVTargets";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmUVTargets";
            base.FormClosing += new FormClosingEventHandler(this.FrmUVTargets_FormClosing);
            base.Load += new EventHandler(this.FrmUVTargets_Load);
            base.Shown += new EventHandler(this.FrmUVTargets_Shown);
            this.panel2.ResumeLayout(false);
            this.grpTarget.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpBasic.ResumeLayout(false);
            this.grpBasic.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The full "subnet-device\remark" text from the constructor. Load shows its remark part,
        /// and UpdateBuffer passes it to sysMusicKeyTargetInfo.
        /// </summary>
        private string strName;

        /// <summary>
        /// Parsed from strName in the constructor. It is shown by Load and sent as byte [0] of both
        /// request headers.
        /// </summary>
        private byte SubnetID = 0;

        /// <summary>
        /// Parsed from the text after the first dash of strName. It is shown by Load and sent as
        /// byte [1] of both headers.
        /// </summary>
        private byte DeviceID = 0;

        /// <summary>
        /// Chooses the icon ranges and the TargetsView built in the constructor. It is passed to
        /// SetParams in showUVInfo and fills header bytes [4] and [5].
        /// </summary>
        private int DeviceType;

        /// <summary>
        /// Set only in the Panel branch of the constructor, from CsConst.myPanels. While it is
        /// non-null, GetTargetDataFromView returns eight bytes and only music targets are loaded or
        /// saved.
        /// </summary>
        private Panel oPanel;

        /// <summary>
        /// Set from CsConst.myColorPanels. Its page list is always "1".."9", and its music, heat
        /// and AC entries are found by page byte.
        /// </summary>
        private ColorDLP oColorDLP;

        /// <summary>
        /// Set from CsConst.myEnviroPanels. Its page list is built from the icons in the current
        /// Type's range.
        /// </summary>
        private EnviroPanel oEnviroPanel;

        /// <summary>
        /// An index into cbPage, not a page number. Load applies it once, when it is below the
        /// entry count.
        /// </summary>
        private int SelectedPage = 0;

        /// <summary>
        /// An index into cbHeatType. Load applies it once, when it is below the two-entry count.
        /// </summary>
        private int SelectedHeat = 0;

        /// <summary>
        /// Only its runtime type and DIndex are read, to find the list entry that the dialog
        /// actually edits.
        /// </summary>
        private object MyActiveObj;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grpTarget;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Host for the targets view. The second constructor clears it and docks myTagetsView
        /// inside it.
        /// </summary>
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Disabled during an online save and enabled again once the transfer dialog closes.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpBasic;
        /// <summary>
        /// Holds the page entries. For a ColorDLP or an EnviroPanel, the number before the first
        /// '-' minus one is the page byte.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPage;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Label lbRemarkValue;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbDevValue;
        private System.Windows.Forms.Label lbDev;
        private System.Windows.Forms.Label lbSubValue;
        private System.Windows.Forms.Label lbSub;
        private System.Windows.Forms.Label lbType;
        /// <summary>
        /// Holds two entries read from INI keys in Load. It is visible only for Type 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cbHeatType;
        private System.Windows.Forms.Button btnRead;
        /// <summary>
        /// While true, both combo handlers return at once. The constructor and Load set it while
        /// they fill or select entries.
        /// </summary>
        private bool isSetValue = false;
        /// <summary>
        /// These are the default icon ranges. The constructor moves them up by 24 for 60-button
        /// panels.
        /// </summary>
        private byte FrmAC = 39;
        private byte ToAC = 47;
        private byte FrmHeat = 48;
        private byte ToHeat = 56;
        private byte FrmMusic = 57;

        /// <summary>
        /// Each From/To pair is inclusive, and the offset subtracted is From minus one, so the
        /// first icon of a range is numbered 1 and the last 9.
        /// </summary>
        private byte ToMusic = 65;

        /// <summary>
        /// Replaced by the second constructor with a view built for DeviceType. Methods reach its
        /// grid as dgvTarget and its type list as cbControlType.
        /// </summary>
        private TargetsView myTagetsView = new TargetsView();

        /// <summary>
        /// This field is static, so all instances of the dialog share one worker.
        /// </summary>
        private static BackgroundWorker SearchDevices = null;

        /// <summary>
        /// Stays null in this class, so Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// This delegate is used to marshal grid row additions from the worker thread to the grid's
        /// thread.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);

        /// <summary>
        /// DIndex is the matched panel's DIndex, or 0 when nothing matched. It is sent as bytes [6]
        /// and [7] of both request headers.
        /// </summary>
        public int DIndex { get; set; }
        /// <summary>
        /// 1 means music, 2 heat and 3 AC. Any other value lists no EnviroPanel pages, skips the
        /// typed branches of loadBuffer, UpdateBuffer and btnRead_Click, and leaves the ID byte at
        /// 0 in GetTargetDataFromView.
        /// </summary>
        public int Type { get; set; }

      
    }
}
