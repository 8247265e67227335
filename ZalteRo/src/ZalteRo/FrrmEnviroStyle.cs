/*
 * Reads and writes the off, on and press flags of each button, and optionally a sensitivity value,
 * for one page of a panel addressed by a subnet and device number. Load fills the three status
 * columns with two fixed texts and runs one refresh. btnRef_Click reads the panel style code with
 * 0x19BA, grows the page list, picks a row count, reads sensitivity with 0x19D6 and flags with
 * 0x19CA, sometimes in two parts, and builds one grid row per button. btnSave_Click turns the grid
 * back into one or two 0x19CC frames and a 0x19D8 frame. Both directions share CurrentPanleStyle,
 * the selected page index and a style-specific row-to-slot mapping, so a save only matches the
 * device after a refresh of the same page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrrmEnviroStyle : Form
    {
        /// <summary>
        /// SubNetID and DeviceID address every request this form sends. isRead suppresses the page
        /// and cell handlers while Load fills the controls.
        /// </summary>
        private byte SubNetID = 0;
        /// <summary>
        /// DeviceID is the second number of the "subnet-device" name. It and SubNetID are assigned
        /// only in the constructor, so every read and write made by one form instance goes to the
        /// same device.
        /// </summary>
        private byte DeviceID = 0;
        /// <summary>
        /// isRead is set true only inside FrrmEnviroStyle_Load and is cleared before that method's
        /// refresh call. Neither btnRef_Click nor btnSave_Click touches it, so after Load every
        /// page change refreshes and every grid edit is copied across the selected rows.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// The panel object supplies three things used later: DeviceIP for every request,
        /// ButtonCountInOnePage to size the sensitivity buffer and the default write frame, and
        /// IconsInPage for row labels. Only the three-argument constructor assigns it.
        /// </summary>
        private EnviroPanel TmpEnviro;
        /// <summary>
        /// This is set by btnRef_Click from the device reply and read by btnSave_Click. It stays 0
        /// until the first successful style read.
        /// </summary>
        private byte CurrentPanleStyle = 0;
        /// <summary>
        /// The device type is used only to ask whether CsConst.minAllWirelessDeviceType contains
        /// it. That yes or no answer is passed to every AddBufToSndList call the form makes, for
        /// reads and writes alike.
        /// </summary>
        private int MyintDeviceType;

        /// <summary>
        /// TmpEnviro stays null here, while Load's refresh reads TmpEnviro.DeviceIP, so showing
        /// the form needs the three-argument constructor.
        /// </summary>
        public FrrmEnviroStyle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strname is expected as "subnet-device" before any backslash; for example, "1-23\Panel"
        /// gives SubNetID 1 and DeviceID 23. Convert.ToByte throws if either part is missing, not
        /// numeric or above 255, and construction then fails.
        /// </summary>
        public FrrmEnviroStyle(string strname, int devicetype, EnviroPanel colordlp)
        {
            // The designer controls are created before anything else, so the address parsing below
            // and the LoadControlsText call at the end both run on a form whose controls already
            // exist.
            InitializeComponent();
            TmpEnviro = colordlp;
            MyintDeviceType = devicetype;

            // Without a backslash the whole name is kept, so "1-23" on its own also works.
            // Anything after the first backslash is dropped, and ToString on a string returns the
            // same text.
            string str = strname.Split('\\')[0].ToString();
            // Only the first two dash-separated parts are used, so "1-23-9" still gives subnet 1
            // and device 23. Convert.ToByte accepts surrounding spaces, so "1 - 23" parses to the
            // same values.
            SubNetID = Convert.ToByte(str.Split('-')[0]);
            DeviceID = Convert.ToByte(str.Split('-')[1]);
            // The text loader is called last, once the controls exist and SubNetID, DeviceID,
            // TmpEnviro and MyintDeviceType are set.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// isRead is held true while the combo columns and page list are filled, so setting
        /// SelectedIndex to 0 does not start a refresh through cbPage_SelectedIndexChanged. The
        /// single refresh runs explicitly at the end.
        /// </summary>
        private void FrrmEnviroStyle_Load(object sender, EventArgs e)
        {
            isRead = true;
            // Clearing first means each status column ends up holding only the two entries added
            // here, whatever it held before, which keeps the Items[0] and Items[1] lookups in the
            // read and save code pointing at these texts.
            cl2.Items.Clear();
            // Item 0 and item 1 of each status column stand for flag 0 and flag 1 on the device.
            // The read and save code index Items[0] and Items[1] directly, so each list must hold
            // these two entries in this order.
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01390", ""));
            // The second entry is the text that a flag of 1 displays and the only text
            // btnSave_Click turns back into a 1. If both keys gave the same text, every cell would
            // match it and every flag would be saved as 1.
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01391", ""));
            // The on and press columns receive the same two texts as the off column. Each column
            // is still compared against its own Items list when reading and saving, so the three
            // lists must stay in step.
            cl3.Items.Clear();
            cl3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01390", ""));
            cl3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01391", ""));
            cl4.Items.Clear();
            cl4.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01390", ""));
            cl4.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01391", ""));
            // Only page "1" exists until the first refresh reads the style and adds more pages.
            cbPage.Items.Add("1");
            cbPage.SelectedIndex = 0;
            // From here on a user page change starts a refresh through
            // cbPage_SelectedIndexChanged, and a committed grid edit is copied to the selected
            // rows by dgvLightKeys_CellValueChanged.
            isRead = false;
            // btnRef_Click does not use its sender or event arguments, so passing null is enough.
            // This call loads page index 0, the page just selected above.
            btnRef_Click(null, null);
        }

        /// <summary>
        /// Changing the page reloads that page from the device. The isRead check skips the
        /// selection made during Load.
        /// </summary>
        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // SelectedIndex is -1 when the combo box has no selection. There is then no page byte
            // to send, so nothing is requested and the grid keeps its rows.
            if (cbPage.SelectedIndex < 0) return;
            // The refresh reads the style again before loading the chosen page, so the row count
            // and slot mapping always come from the current style reply, not from the one read
            // when the form opened.
            btnRef_Click(null, null);
        }

        /// <summary>
        /// This reads the panel style (0x19BA). Then, for the selected page, it reads the optional
        /// sensitivity (0x19D6) and the off/on/press flags (0x19CA) and rebuilds the grid.
        /// CurrentPanleStyle, set here, drives both the grid layout and btnSave_Click. Every early
        /// return resets the cursor.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            // With no page selected there is no page byte to send. The method returns before the
            // wait cursor is set or the grid is cleared, so the grid keeps its rows.
            if (cbPage.SelectedIndex < 0) return;
            // Each request below returns its result before the next line runs, so the form waits
            // on every reply. The early returns and the end of the method set the cursor back.
            Cursor.Current = Cursors.WaitCursor;
            // Rows are cleared before any request, so a failed read leaves an empty grid rather
            // than the previous page's rows.
            dgvLightKeys.Rows.Clear();
            // The style request carries no payload. On success the reply is read from
            // CsConst.myReceiveTmp.myRevBuf, which each later request overwrites, so every value
            // needed from a reply is taken out before the next request is made.
            if (CsConst.mySends.AddBufToSndList(null, 0x19BA, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
            {
                // Byte 25 of the reply is taken as the panel style code. Every table below keys on
                // it, and btnSave_Click reuses it.
                CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[25];
            }
            else
            {
                // When the style read fails, the grid stays empty and the page list is unchanged.
                Cursor.Current = Cursors.Default;
                return;
            }
            // The styles listed here have extra pages; every other style keeps page "1" only.
            // Items are only ever added, and the Contains checks stop repeated refreshes from
            // adding a page twice. Adding items leaves SelectedIndex unchanged, so no second
            // refresh is triggered.
            if (CurrentPanleStyle == 12 || CurrentPanleStyle == 11 ||
                CurrentPanleStyle == 22 || CurrentPanleStyle == 23 ||
                CurrentPanleStyle == 24 || CurrentPanleStyle == 27 ||
                CurrentPanleStyle == 35 || CurrentPanleStyle == 36 ||
                CurrentPanleStyle == 40 || CurrentPanleStyle == 42 ||
                CurrentPanleStyle == 50 || CurrentPanleStyle == 53 ||
                CurrentPanleStyle == 54 || CurrentPanleStyle == 55 ||
                CurrentPanleStyle == 56 || CurrentPanleStyle == 57 ||
                CurrentPanleStyle == 58 || CurrentPanleStyle == 61 ||
                CurrentPanleStyle == 66 || CurrentPanleStyle == 67 ||
                CurrentPanleStyle == 68 || CurrentPanleStyle == 69 ||
                CurrentPanleStyle == 70 || CurrentPanleStyle == 78 ||
                CurrentPanleStyle == 80 || CurrentPanleStyle == 81 ||
                CurrentPanleStyle == 84 || CurrentPanleStyle == 88 ||
                CurrentPanleStyle == 89 || CurrentPanleStyle == 90 ||
                CurrentPanleStyle == 91 || CurrentPanleStyle == 93 ||
                CurrentPanleStyle == 94 || CurrentPanleStyle == 96 ||
                CurrentPanleStyle == 97 || CurrentPanleStyle == 98 ||
                CurrentPanleStyle == 101 || CurrentPanleStyle == 102 ||
                CurrentPanleStyle == 112)
            {
                // Two-page styles add only "2". A list that already holds "3" or "4" from an
                // earlier style keeps them, because nothing here removes items; such extra pages
                // fall outside that style's row tables and show an empty grid.
                if (!cbPage.Items.Contains("2")) cbPage.Items.Add("2");
            }
            else if (CurrentPanleStyle == 82 || CurrentPanleStyle == 86 ||
                CurrentPanleStyle == 87 || CurrentPanleStyle == 95 ||
                CurrentPanleStyle == 92 || CurrentPanleStyle == 105 ||
                CurrentPanleStyle == 106 || CurrentPanleStyle == 109 ||
                CurrentPanleStyle == 113 || CurrentPanleStyle == 114)
            {
                // Pages are added in ascending order after "2", so "3" always lands at index 2.
                // The row tables and the frame byte use the page index, not the item text, and
                // this ordering keeps the two equal to text minus 1.
                if (!cbPage.Items.Contains("2")) cbPage.Items.Add("2");
                if (!cbPage.Items.Contains("3")) cbPage.Items.Add("3");
            }
            else if (CurrentPanleStyle == 72 || CurrentPanleStyle == 73 ||
                CurrentPanleStyle == 74 || CurrentPanleStyle == 75 ||
                CurrentPanleStyle == 76 || CurrentPanleStyle == 206 ||
                CurrentPanleStyle == 207 || CurrentPanleStyle == 208 ||
                CurrentPanleStyle == 209 || CurrentPanleStyle == 110 ||
                CurrentPanleStyle == 115)
            {
                // Four-page styles give page indices 0 to 3. For style 72, page "4" is index 3 and
                // shows ten rows, the last of which the label code names "Back".
                if (!cbPage.Items.Contains("2")) cbPage.Items.Add("2");
                if (!cbPage.Items.Contains("3")) cbPage.Items.Add("3");
                if (!cbPage.Items.Contains("4")) cbPage.Items.Add("4");
            }

            // num is the row count for the selected page. A style that is not listed, or a page
            // index past those listed for a style, leaves num at 0 and the grid empty. Row i reads
            // reply bytes 26 + i * 3 to 28 + i * 3, so 14 rows (style 61, page index 0) reach byte
            // 67.
            int num = 0;
            // The chain below only sets num and sends nothing. A style listed without a page test,
            // such as 14, gives the same count on whatever page index is selected.
            if (CurrentPanleStyle == 14)
            {
                num = 6;
            }
            else if (CurrentPanleStyle == 15)
            {
                num = 9;
            }
            else if (CurrentPanleStyle == 16)
            {
                num = 10;
            }
            else if (CurrentPanleStyle == 12 || CurrentPanleStyle == 36)
            {
                // Styles 12 and 36 give eight rows on page index 0 and seven on index 1. Any other
                // index leaves num at 0 and the grid empty.
                if (cbPage.SelectedIndex == 0) num = 8;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 3)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 18)
            {
                num = 3;
            }
            else if (CurrentPanleStyle == 5)
            {
                num = 6;
            }
            else if (CurrentPanleStyle == 13 || CurrentPanleStyle == 83)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 17)
            {
                num = 5;
            }
            else if (CurrentPanleStyle == 7)
            {
                num = 3;
            }
            else if (CurrentPanleStyle == 20)
            {
                num = 6;
            }
            else if (CurrentPanleStyle == 21)
            {
                num = 7;
            }
            else if (CurrentPanleStyle == 11 || CurrentPanleStyle == 24)
            {
                // For styles 11 and 24, page index 0 has nine rows, so the last row reads reply
                // bytes 50 to 52 (26 + 8 * 3 to 28 + 8 * 3).
                if (cbPage.SelectedIndex == 0) num = 9;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 8 || CurrentPanleStyle == 62)
            {
                num = 3;
            }
            else if (CurrentPanleStyle == 22 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 23 || CurrentPanleStyle == 27)
            {
                if (cbPage.SelectedIndex == 0) num = 8;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 25)
            {
                num = 7;
            }
            else if (CurrentPanleStyle == 26 || CurrentPanleStyle == 31
                || CurrentPanleStyle == 32 || CurrentPanleStyle == 45 || CurrentPanleStyle == 46)
            {
                // These styles show a single row, read from reply bytes 26 to 28, and need btmp to
                // hold at least one entry.
                num = 1;
            }
            else if (CurrentPanleStyle == 28)
            {
                num = 8;
            }
            else if (CurrentPanleStyle == 29)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 30)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 33 || CurrentPanleStyle == 47)
            {
                num = 2;
            }
            else if (CurrentPanleStyle == 34)
            {
                num = 6;
            }
            else if (CurrentPanleStyle == 35 || CurrentPanleStyle == 90)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 37)
            {
                num = 5;
            }
            else if (CurrentPanleStyle == 38)
            {
                num = 5;
            }
            else if (CurrentPanleStyle == 39 || CurrentPanleStyle == 48)
            {
                num = 3;
            }
            else if (CurrentPanleStyle == 40)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 41)
            {
                num = 8;
            }
            else if (CurrentPanleStyle == 42 || CurrentPanleStyle == 56)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 44)
            {
                num = 7;
            }
            else if (CurrentPanleStyle == 49 || CurrentPanleStyle == 64)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 50)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 51)
            {
                num = 2;
            }
            else if (CurrentPanleStyle == 52)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 53)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 57)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 58)
            {
                // Style 58 page index 0 has twelve rows. Row 11 reads reply bytes 59 to 61, and
                // btmp needs at least twelve entries for the sensitivity lookup.
                if (cbPage.SelectedIndex == 0) num = 12;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 59)
            {
                num = 4;
            }
            else if (CurrentPanleStyle == 60)
            {
                num = 8;
            }
            else if (CurrentPanleStyle == 61)
            {
                if (cbPage.SelectedIndex == 0) num = 14;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 63)
            {
                num = 7;
            }
            else if (CurrentPanleStyle == 65)
            {
                num = 5;
            }
            else if (CurrentPanleStyle == 66)
            {
                // Styles 66 to 68 give thirteen rows on page index 1. Row 12 reads reply bytes 62
                // to 64 and is the row the label code names "Back".
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 13;
            }
            else if (CurrentPanleStyle == 67)
            {
                if (cbPage.SelectedIndex == 0) num = 2;
                else if (cbPage.SelectedIndex == 1) num = 13;
            }
            else if (CurrentPanleStyle == 68)
            {
                if (cbPage.SelectedIndex == 0) num = 3;
                else if (cbPage.SelectedIndex == 1) num = 13;
            }
            else if (CurrentPanleStyle == 69)
            {
                if (cbPage.SelectedIndex == 0) num = 3;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 70)
            {
                if (cbPage.SelectedIndex == 0) num = 10;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 71)
            {
                num = 8;
            }
            else if (CurrentPanleStyle == 72)
            {
                // For styles 72 to 76, every page after the first gives ten rows. Row 9 on those
                // pages is the one the label code names "Back".
                if (cbPage.SelectedIndex == 0) num = 9;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 10;
                else if (cbPage.SelectedIndex == 3) num = 10;
            }
            else if (CurrentPanleStyle == 73)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 10;
                else if (cbPage.SelectedIndex == 3) num = 10;
            }
            else if (CurrentPanleStyle == 74)
            {
                if (cbPage.SelectedIndex == 0) num = 3;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 10;
                else if (cbPage.SelectedIndex == 3) num = 10;
            }
            else if (CurrentPanleStyle == 75)
            {
                if (cbPage.SelectedIndex == 0) num = 9;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 10;
                else if (cbPage.SelectedIndex == 3) num = 10;
            }
            else if (CurrentPanleStyle == 76)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 10;
                else if (cbPage.SelectedIndex == 3) num = 10;
            }
            else if (CurrentPanleStyle == 77)
            {
                num = 7;
            }
            else if (CurrentPanleStyle == 78)
            {
                if (cbPage.SelectedIndex == 0) num = 11;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 79)
            {
                num = 5;
            }
            else if (CurrentPanleStyle == 80)
            {
                if (cbPage.SelectedIndex == 0) num = 11;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 81)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 82)
            {
                // Style 82 has three pages; indices 1 and 2 each give ten rows, and row 9 on both
                // is labelled "Back".
                if (cbPage.SelectedIndex == 0) num = 3;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 10;
            }
            else if (CurrentPanleStyle == 84)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 5;
            }
            else if (CurrentPanleStyle == 85)
            {
                num = 6;
            }
            else if (CurrentPanleStyle == 86)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 7;
            }
            else if (CurrentPanleStyle == 87)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 7;
            }
            else if (CurrentPanleStyle == 88)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 4;
            }
            else if (CurrentPanleStyle == 89)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 4;
            }
            else if (CurrentPanleStyle == 91)
            {
                if (cbPage.SelectedIndex == 0) num = 11;
                else if (cbPage.SelectedIndex == 1) num = 10;
            }
            else if (CurrentPanleStyle == 92)
            {
                if (cbPage.SelectedIndex == 0) num = 3;
                else if (cbPage.SelectedIndex == 1) num = 10;
                else if (cbPage.SelectedIndex == 2) num = 7;
            }
            else if (CurrentPanleStyle == 93)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
                else if (cbPage.SelectedIndex == 1) num = 4;
            }
            else if (CurrentPanleStyle == 94)
            {
                if (cbPage.SelectedIndex == 0) num = 9;
                else if (cbPage.SelectedIndex == 1) num = 10;
            }
            else if (CurrentPanleStyle == 95)
            {
                if (cbPage.SelectedIndex == 0) num = 10;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 7;
            }
            else if (CurrentPanleStyle == 96)
            {
                if (cbPage.SelectedIndex == 0) num = 3;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 97)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 98)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 6;
            }
            else if (CurrentPanleStyle == 100)
            {
                // Styles 100, 103, 104, 107 and 108 set a count only for page index 0. They are in
                // none of the page lists above, so page "1" is their only page unless an earlier
                // style left more pages in the list.
                if (cbPage.SelectedIndex == 0) num = 7;
            }
            else if (CurrentPanleStyle == 101)
            {
                if (cbPage.SelectedIndex == 0) num = 8;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 102)
            {
                if (cbPage.SelectedIndex == 0) num = 9;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 103)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
            }
            else if (CurrentPanleStyle == 104)
            {
                if (cbPage.SelectedIndex == 0) num = 8;
            }
            else if (CurrentPanleStyle == 105)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 5;
            }
            else if (CurrentPanleStyle == 106)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 7;
            }
            else if (CurrentPanleStyle == 107)
            {
                if (cbPage.SelectedIndex == 0) num = 9;
            }
            else if (CurrentPanleStyle == 108)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
            }
            else if (CurrentPanleStyle == 109)
            {
                if (cbPage.SelectedIndex == 0) num = 9;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 7;
            }
            else if (CurrentPanleStyle == 110)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 9;
                else if (cbPage.SelectedIndex == 2) num = 6;
                else if (cbPage.SelectedIndex == 3) num = 6;
            }
            else if (CurrentPanleStyle == 111 || CurrentPanleStyle == 119)
            {
                if (cbPage.SelectedIndex == 0) num = 6;
            }
            else if (CurrentPanleStyle == 112)
            {
                if (cbPage.SelectedIndex == 0) num = 5;
                else if (cbPage.SelectedIndex == 1) num = 7;
            }
            else if (CurrentPanleStyle == 113 || CurrentPanleStyle == 114)
            {
                // Each inner else binds to the nearest if, and both arms give 6. Styles 113 and
                // 114 therefore show six rows on page indices 0, 1 and 2.
                if (cbPage.SelectedIndex == 0) num = 6;
                else if (cbPage.SelectedIndex == 1)
                    if (CurrentPanleStyle == 114) num = 6;
                    else num = 6;
                else if (cbPage.SelectedIndex == 2)
                    if (CurrentPanleStyle == 113) num = 6;
                    else num = 6;
            }
            else if (CurrentPanleStyle == 115)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 12;
                else if (cbPage.SelectedIndex == 2) num = 6;
                else if (cbPage.SelectedIndex == 3) num = 6;
            }
            else if (CurrentPanleStyle == 117)
            {
                // Style 117 gives eleven rows. It is in no page list, so only page index 0
                // applies, and rows 9 and 10 are mapped to slots 21 and 22 by the two-part status
                // read below.
                num = 11;
            }
            else if (CurrentPanleStyle == 116 || CurrentPanleStyle == 118)
            {
                // Styles 116 and 118 give twelve rows. In the plain reads row 11 takes reply bytes
                // 59 to 61, while under the two-part read the same row maps to slot 23.
                num = 12;
            }
            else if (CurrentPanleStyle == 120)
            {
                num = 3;
            }
            else if (CurrentPanleStyle == 121)
            {
                num = 5;
            }
            else if (CurrentPanleStyle == 206)
            {
                // Styles 206 to 209 vary by page. Style 206 page index 2 has only four rows, which
                // is why its "Back" label sits on row 3 of that page.
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 4;
                else if (cbPage.SelectedIndex == 3) num = 7;
            }
            else if (CurrentPanleStyle == 207)
            {
                if (cbPage.SelectedIndex == 0) num = 4;
                else if (cbPage.SelectedIndex == 1) num = 4;
                else if (cbPage.SelectedIndex == 2) num = 7;
                else if (cbPage.SelectedIndex == 3) num = 7;
            }
            else if (CurrentPanleStyle == 208 || CurrentPanleStyle == 209)
            {
                if (cbPage.SelectedIndex == 0) num = 7;
                else if (cbPage.SelectedIndex == 1) num = 7;
                else if (cbPage.SelectedIndex == 2) num = 7;
                else if (cbPage.SelectedIndex == 3) num = 5;
            }
            // This holds one sensitivity value per slot. The values stay 0 unless cl6 is visible,
            // and row i shows btmp[i].
            byte[] btmp = new byte[TmpEnviro.ButtonCountInOnePage];
            byte[] bytPara = new byte[1];//页数参数
            // cbPage.SelectedIndex is 0-based and is sent as is, so page "1" goes out as 0.
            bytPara[0] = Convert.ToByte(cbPage.SelectedIndex);

            // When cl6 is hidden no sensitivity read is made; btmp stays all zero and every row
            // gets "0" in its fifth cell. The same visibility test decides whether btnSave_Click
            // sends 0x19D8.
            if (cl6.Visible)
            {
                // The sensitivity request carries the same one-byte page parameter as the status
                // request that follows, so both replies describe the same page.
                if (CsConst.mySends.AddBufToSndList(bytPara, 0x19D6, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
                {
                    // The sensitivity values start at reply byte 26, one byte per slot, as many as
                    // ButtonCountInOnePage.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, btmp, 0, btmp.Length);
                    // This spaces the sensitivity reply from the 0x19CA request that follows to
                    // the same device.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    // When the sensitivity read fails, the grid stays empty and no status read is
                    // made.
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            // If this status read fails, the whole block below is skipped: the grid stays empty,
            // no message is shown, and the cursor is reset at the end of the method.
            if (CsConst.mySends.AddBufToSndList(bytPara, 0x19CA, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
            {
                // IsFindLast12 decides, row by row, whether styles 100 to 139 take their flags
                // from the merged buffer b2 instead of from myRevBuf.
                bool IsFindLast12 = false;
                // b2 starts as 67 zero bytes, so every b2 index below 67 exists even when the
                // second read fails.
                byte[] b2 = new byte[67];
                // b3 is filled only when the first reply carries 22 triples. It holds that reply's
                // bytes because the second request overwrites myRevBuf.
                byte[] b3 = new byte[67];
                // Byte 16 of the read reply, less 12 and divided by 3 with integer division,
                // counts the off/on/press triples the reply carries. It equals 22 when byte 16 is
                // 78, 79 or 80. Only then is a second read made. The styles handled under
                // IsFindLast12 then take their rows from the merged buffer b2 instead of the raw
                // reply.
                if ((CsConst.myReceiveTmp.myRevBuf[16] - 12) / 3 == 22)
                {
                    IsFindLast12 = true;
                    // b3 starts one byte early, at reply offset 25, so b3[1 + k * 3] lines up with
                    // reply byte 26 + k * 3. That is why every later b2 index is written as 1 +
                    // slot * 3 rather than 26 + slot * 3. The 67 bytes are that leading byte plus
                    // 22 triples of 3.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, b3, 0, b3.Length);
                    // The same 0x19CA request is repeated with the page byte raised by 16, so page
                    // index 1 goes out as 17. btnSave_Click writes slots from 22 onward with the
                    // same +16 page byte, so the read and save sides must keep this offset in
                    // step.
                    bytPara[0] = (byte)(bytPara[0] + 16);
                    // If this second read fails, b2 keeps the 67 zero bytes it was created with
                    // and b3 is never copied into it. Every status taken from b2 below then comes
                    // out as the first item of its column. After a successful second read,
                    // CsConst.myReceiveTmp.myRevBuf holds the second reply, so the plain reads at
                    // 26 + i * 3 in the row loop see that reply and not the first one.
                    if (CsConst.mySends.AddBufToSndList(bytPara, 0x19CA, SubNetID, DeviceID, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
                    {
                        // b2 is sized from byte 16 of the second reply. If that byte is 30, b2
                        // holds 67 + 18 = 85 bytes, and reply bytes 26 to 43 land at b2[67] to
                        // b2[84]. Slot 22 therefore sits at b2[67..69], right after the 22 slots
                        // carried over from b3.
                        b2 = new byte[67 + CsConst.myReceiveTmp.myRevBuf[16] - 12];
                        // b3's 67 bytes go first, so b2[0] is byte 25 of the first reply and b2[1
                        // + k * 3] is slot k for k from 0 to 21.
                        Array.Copy(b3, 0, b2, 0, b3.Length);
                        // The tail copied here is b2.Length - 67 bytes, that is byte 16 of the
                        // second reply minus 12. With 18 the tail is six bytes, which carry slots
                        // 22 and 23.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, b2, 67, b2.Length - 67);
                    }
                }
                // The loop adds one grid row per slot up to num. Labels come first from the icon
                // list; the style tables below then overwrite them where they name a row.
                for (int i = 0; i < num; i++)
                {
                    // bt stays empty unless an icon or a style table names the row; a row with an
                    // empty label is still added to the grid.
                    string bt = "";
                    // The icon list is scanned from the start for every row, so a page of n rows
                    // makes n passes over IconsInPage.
                    for (int k = 0; k < TmpEnviro.IconsInPage.Count; k++)
                    {
                        // PageID and Index in IconsInPage are 1-based, while the page index and i
                        // are 0-based. The first icon with a positive IconID at that page and
                        // position wins.
                        if (0 < TmpEnviro.IconsInPage[k].IconID && TmpEnviro.IconsInPage[k].PageID == Convert.ToByte(cbPage.SelectedIndex + 1)
                            && Convert.ToByte(i + 1) == TmpEnviro.IconsInPage[k].Index)
                        {
                            // The label number is IconID minus 2, so IconID 5 shows "Button-3". A
                            // row with no matching icon keeps an empty label unless a style table
                            // below names it.
                            bt = "Button-" + (TmpEnviro.IconsInPage[k].IconID - 2);
                            break;
                        }
                    }

                    // Each status starts as the first item of its column; that is what the row
                    // shows unless its flag byte is exactly 1.
                    string sOffStatus = cl2.Items[0].ToString();
                    string sOnStatus = cl3.Items[0].ToString();
                    string sPressStatus = cl4.Items[0].ToString();

                    // Only a flag byte of exactly 1 selects the second item; 0 or any other value
                    // shows the first. For example, row 2 reads bytes 32, 33 and 34.
                    if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                    if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                    if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();

                    // btmp has ButtonCountInOnePage entries, so num must not exceed that count or
                    // this index throws.
                    string sButtonSensi = btmp[i].ToString();
                    // The fixed names below replace any icon label for navigation and special
                    // buttons. Only the label changes, unless a branch also reads other offsets.
                    if (CurrentPanleStyle == 1 && cbPage.SelectedIndex == 0 && i == 6)
                    {
                        bt = "TV";
                    }
                    else if (CurrentPanleStyle == 2)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 3)
                    {
                        if (i == 3) bt = "Door number";
                    }
                    else if (CurrentPanleStyle == 9)
                    {
                        if (i == 8)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 10)
                    {
                        if (i == 9)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 11 || CurrentPanleStyle == 24)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 12 || CurrentPanleStyle == 36)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 6)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 7)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 15)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 2)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 16)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 9)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 20)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 2)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 21)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 6)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 22 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-2-2";
                            }
                            if (i == 5)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 23 || CurrentPanleStyle == 27)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 25)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 2)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 28)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 7)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 29)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 3)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 35 || CurrentPanleStyle == 90)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-2-2";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 40)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 6)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 41)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 7)
                        {
                            bt = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 42 || CurrentPanleStyle == 56)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 5)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 6)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 50)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 51)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 1)
                        {
                            bt = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 52)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 3)
                        {
                            bt = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 53)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 3)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 57)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 5)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 6)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 58)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 10)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 11)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 59)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 0)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 61)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 12)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 13)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 63)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 6)
                        {
                            bt = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 65)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 4)
                        {
                            bt = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 66 || CurrentPanleStyle == 67 || CurrentPanleStyle == 68)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 12)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 69)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    // This starts a new if chain rather than continuing the one above. The style
                    // numbers tested in the two chains do not overlap, so each style still matches
                    // at most one branch.
                    if (CurrentPanleStyle == 70)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 72)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 6)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }
                        }
                        else if ((cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3) && i == 9)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 73 || CurrentPanleStyle == 74)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-4";
                            }
                            else if (i == 3)
                            {
                                bt = "AC";
                            }
                        }
                        else if ((cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3) && i == 9)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 75)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 5)
                            {
                                bt = "Page-4";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                        {
                            if (i == 9)
                            {
                                bt = "Back";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 76)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-4";
                            }
                        }
                        else if ((cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3) && i == 9)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 77)
                    {
                        if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 8)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 9)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 10)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 78)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 8)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 9)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 10)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 79)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 1)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 80)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 10)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 81)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 6)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 82)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 2)
                            {
                                bt = "AC";
                            }
                        }
                        else if ((cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2) && i == 9)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 84)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "AC";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 4)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 85)
                    {
                        if (i == 5)
                        {
                            bt = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 86)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 5)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                            {
                                bt = "Back";
                            }
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 87)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 5)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 6)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 95)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-3-1";
                            }
                            else if (i == 8)
                            {
                                bt = "Page-3-2";
                            }
                            else if (i == 9)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 88)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 6)
                        {
                            bt = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 3)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 89)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 1)
                        {
                            bt = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 3)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 91)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 10)
                            {
                                bt = "Page-2-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 9)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 92)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                            {
                                bt = "Page-1";
                            }
                            else if (i == 1)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 2)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 9)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 93)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 4)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 3)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 94)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                            {
                                bt = "Page-2-1";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-2-2";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 9)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 96)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "TV";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 97)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 2)
                            {
                                bt = "TV";
                            }
                            else if (i == 3)
                            {
                                bt = "Page-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 98)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "AC";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-2";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 5)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 100)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                            {
                                bt = "Button-1";
                            }
                            else if (i == 1)
                            {
                                bt = "Button-2";
                            }
                            else if (i == 2)
                            {
                                bt = "Button-3";
                            }
                            else if (i == 3)
                            {
                                bt = "Button-8";
                            }
                            else if (i == 4)
                            {
                                bt = "Button-9";
                            }
                            else if (i == 5)
                            {
                                bt = "Button-10";
                            }
                            else if (i == 6)
                            {
                                bt = "Button-15";
                            }

                            // Style 100 page 0 shows rows that sit on non-adjacent device slots:
                            // rows 3 to 5 read slots 7 to 9, and row 6 reads slot 14. Row 3 reads
                            // bytes 26 + 7 * 3 = 47 to 49, and row 6 reads bytes 68 to 70, which
                            // matches the labels "Button-8" and "Button-15". btnSave_Click writes
                            // the same slots back for this style and page.
                            if (i >= 3 && i <= 5)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }

                            if (i >= 6)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 101)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (cbPage.SelectedIndex == 0)
                            {
                                // Rows 0 to 2 of style 101 page index 0 keep the direct reads made
                                // before this chain, reply bytes 26 to 34, and only get new
                                // labels.
                                if (i == 0)
                                {
                                    bt = "Button-1";
                                }
                                else if (i == 1)
                                {
                                    bt = "Button-2";
                                }
                                else if (i == 2)
                                {
                                    bt = "Button-3";
                                }
                                else if (i == 3)
                                {
                                    // Bytes 47 to 49 are slot 7 (26 + 7 * 3), the same slot the (i
                                    // + 4) mapping gives for row 3 in the other styles. Rows 4 and
                                    // 5 continue with slots 8 and 9, and rows 6 and 7 jump to
                                    // slots 14 and 15 at bytes 68 to 73. btnSave_Click writes
                                    // these rows to bTmp[22..30] and bTmp[43..48], which are the
                                    // same slots counted after the page byte.
                                    if (CsConst.myReceiveTmp.myRevBuf[47] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[48] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[49] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();

                                    bt = "Button-8";
                                }
                                else if (i == 4)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[50] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[51] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[52] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();

                                    bt = "Button-9";
                                }
                                else if (i == 5)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[53] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[54] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[55] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();

                                    bt = "Button-10";
                                }
                                else if (i == 6)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[68] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[69] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[70] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();

                                    bt = "Page-2";
                                }
                                else if (i == 7)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[71] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[72] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[73] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();

                                    bt = "AC";
                                }
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 102)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // From row 3 on, every row of style 102 page 0 is shifted by four
                            // slots. Row 3 reads slot 7 (bytes 47 to 49), and row 8 reads slot 12
                            // (bytes 62 to 64). The save branch for style 102 page 0 uses the same
                            // shift.
                            if (i >= 3)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }

                            // Each label here is the device slot plus 1. Row 3 reads slot 7 and
                            // shows "Button-8"; row 6 reads slot 10 and shows "Button-11".
                            if (i == 3)
                            {
                                bt = "Button-8";
                            }
                            else if (i == 4)
                            {
                                bt = "Button-9";
                            }
                            else if (i == 5)
                            {
                                bt = "Button-10";
                            }
                            else if (i == 6)
                            {
                                bt = "Button-11";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 103)
                    {
                        if (cbPage.SelectedIndex == 0 && i == 4)
                        {
                            bt = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 104)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "TV";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 105)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 105 page index 0 keeps the direct reads for all six rows; only
                            // rows 3 to 5 get fixed names.
                            if (i == 3)
                            {
                                bt = "AC";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 5)
                            {
                                bt = "Page-3";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 4)
                        {
                            // Row 4 of page index 2 reads slot 7, bytes 47 to 49. btnSave_Click
                            // writes it back at bTmp[22..24] for this style and page.
                            if (CsConst.myReceiveTmp.myRevBuf[47] == 1) sOffStatus = cl2.Items[1].ToString();
                            else sOffStatus = cl2.Items[0].ToString();

                            if (CsConst.myReceiveTmp.myRevBuf[48] == 1) sOnStatus = cl3.Items[1].ToString();
                            else sOnStatus = cl3.Items[0].ToString();

                            if (CsConst.myReceiveTmp.myRevBuf[49] == 1) sPressStatus = cl4.Items[1].ToString();
                            else sPressStatus = cl4.Items[0].ToString();

                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 106)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                            {
                                bt = "AC";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 5)
                            {
                                bt = "Page-3";
                            }
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            // On page index 2 of style 106, rows 3 and up are shifted by four
                            // slots, so row 6 reads slot 10. The labels set here cover only rows 3
                            // to 5. The save branch for style 106 page index 2 shifts the same
                            // rows.
                            if (i >= 3)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }

                            if (i == 3)
                            {
                                bt = "Button-17";
                            }
                            else if (i == 4)
                            {
                                bt = "Button-18";
                            }
                            else if (i == 5)
                            {
                                bt = "Button-19";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 109)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // For style 109 page index 0, rows 3 to 5 (slots 7 to 9) get
                            // slot-plus-1 labels, and rows 6 to 8, which read slots 14 to 16,
                            // become the page and AC keys.
                            if (i == 3)
                            {
                                bt = "Button-8";
                            }
                            else if (i == 4)
                            {
                                bt = "Button-9";
                            }
                            else if (i == 5)
                            {
                                bt = "Button-10";
                            }
                            else if (i == 6)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 7)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 8)
                            {
                                bt = "AC";
                            }

                            // Rows 3 to 5 read slots 7 to 9 and rows 6 to 8 read slots 14 to 16.
                            // This is the mapping the save branch for style 109 page 0 writes
                            // back.
                            if (i >= 3 && i <= 5)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            if (i >= 6 && i <= 8)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 112)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // This block resets and then rereads every row of the page. Rows 0 to
                            // 2 end up with the same direct values as before, and rows 3 and 4
                            // switch to the shifted slots.
                            sOffStatus = cl2.Items[0].ToString();
                            sOnStatus = cl3.Items[0].ToString();
                            sPressStatus = cl4.Items[0].ToString();
                            // Rows 0 to 2 read their own slots, while rows 3 and 4 read slots 7
                            // and 8 (bytes 47 to 52). The save branch for style 112 page 0 uses
                            // the same shift.
                            if (i >= 3)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            else
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            // Row 3 reads slot 7 and is labelled "Page-2"; row 4 reads slot 8 and
                            // is labelled "AC".
                            if (i == 3)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 4)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                            {
                                bt = "Back";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 110)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Page index 0 of style 110 keeps the direct reads; its first four
                            // rows are named as the three page keys and the AC key.
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-4";
                            }
                            else if (i == 3)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            // The reset precedes a full reread of every row of page index 1, so no
                            // value from the earlier direct read survives for a shifted row.
                            sOffStatus = cl2.Items[0].ToString();
                            sOnStatus = cl3.Items[0].ToString();
                            sPressStatus = cl4.Items[0].ToString();
                            // On page index 1 of style 110, rows 3 to 5 read slots 7 to 9 and rows
                            // 6 to 8 read slots 14 to 16. This matches the labels "Button-8" to
                            // "Button-17" set below and the save branch for this style and page.
                            if (i >= 3 && i <= 5)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            else if (i >= 6 && i <= 8)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            else
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            // The labels follow slot plus 1: row 3 reads slot 7 and shows
                            // "Button-8", and row 6 reads slot 14 and shows "Button-15".
                            if (i == 3)
                            {
                                bt = "Button-8";
                            }
                            else if (i == 4)
                            {
                                bt = "Button-9";
                            }
                            else if (i == 5)
                            {
                                bt = "Button-10";
                            }
                            else if (i == 6)
                            {
                                bt = "Button-15";
                            }
                            else if (i == 7)
                            {
                                bt = "Button-16";
                            }
                            else if (i == 8)
                            {
                                bt = "Button-17";
                            }
                        }
                        else if (cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                        {
                            if (i == 6)
                            {
                                bt = "Back";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 111)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 111 page 0 uses the same gapped slots. Since it lists six
                            // rows, only rows 3 to 5 take a shift here.
                            if (i >= 3 && i <= 5)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                            else if (i >= 6)
                            {
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                else sOffStatus = cl2.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                else sOnStatus = cl3.Items[0].ToString();

                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                else sPressStatus = cl4.Items[0].ToString();
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 113 || CurrentPanleStyle == 114)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Styles 113 and 114 place the page keys on different rows of page
                            // index 0. Style 113 uses rows 1 and 2 and style 114 uses rows 0 and
                            // 1; both put AC on row 4.
                            if (CurrentPanleStyle == 113)
                            {
                                if (i == 1)
                                {
                                    bt = "Page-2";
                                }
                                else if (i == 2)
                                {
                                    bt = "Page-3";
                                }
                                else if (i == 4)
                                {
                                    bt = "AC";
                                }
                            }
                            else if (CurrentPanleStyle == 114)
                            {
                                if (i == 0)
                                {
                                    bt = "Page-2";
                                }
                                else if (i == 1)
                                {
                                    bt = "Page-3";
                                }
                                else if (i == 4)
                                {
                                    bt = "AC";
                                }
                            }
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (CurrentPanleStyle == 113)
                            {
                                if (i >= 3 && i <= 5)
                                {
                                    if (i == 3) bt = "Button-11";
                                    else if (i == 4) bt = "Button-12";
                                    else if (i == 5) bt = "Button-13";

                                    // For style 113 on page index 1, rows 3 to 5 read slots 7 to
                                    // 9, and rows 0 to 2 keep the direct reads from above.
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();
                                }
                            }
                            if (CurrentPanleStyle == 114)
                            {
                                if (i == 6)
                                {
                                    bt = "Back";
                                }
                            }
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (CurrentPanleStyle == 114)
                            {
                                if (i >= 3 && i <= 5)
                                {
                                    if (i == 3) bt = "Button-11";
                                    else if (i == 4) bt = "Button-12";
                                    else if (i == 5) bt = "Button-13";

                                    // Style 114 on page index 2 reads rows 3 to 5 from slots 7 to
                                    // 9. This page lists six rows, so the branch for rows from 6
                                    // takes no rows.
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();
                                }
                                if (i >= 6)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();
                                }

                            }
                            if (CurrentPanleStyle == 113)
                            {
                                if (i == 6)
                                {
                                    bt = "Back";
                                }
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 206)
                    {
                        // Style 206 puts its three page keys on rows 1 to 3 of page index 0 and AC
                        // on row 4. Each later page names one row "Back".
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 3)
                            {
                                bt = "Page-4";
                            }
                            else if (i == 4)
                            {
                                bt = "AC";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 3)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 3 && i == 6)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 207)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 207 has no AC row. Its three page keys are rows 0 to 2 of page
                            // index 0, which has four rows.
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-4";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 3)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 5)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 3 && i == 5)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 208)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 208 places AC between the page keys: row 1 is AC, row 2 is
                            // "Page-3" and row 6 is "Page-4" on a seven-row first page.
                            if (i == 0)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 1)
                            {
                                bt = "AC";
                            }
                            else if (i == 2)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 6)
                            {
                                bt = "Page-4";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 3 && i == 5)
                        {
                            bt = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 209)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                            {
                                bt = "Page-2";
                            }
                            else if (i == 2)
                            {
                                bt = "AC";
                            }
                            else if (i == 3)
                            {
                                bt = "Page-3";
                            }
                            else if (i == 4)
                            {
                                bt = "Page-4";
                            }
                        }
                        else if (cbPage.SelectedIndex == 1 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2 && i == 6)
                        {
                            bt = "Back";
                        }
                        else if (cbPage.SelectedIndex == 3 && i == 5)
                        {
                            bt = "Back";
                        }
                    }

                    // IsFindLast12 is set only when the first status reply carried 22 triples.
                    if (IsFindLast12)
                    {
                        // Only styles 100 to 139 take their statuses from b2. For any other style,
                        // the values read from myRevBuf stand even when IsFindLast12 is set.
                        if (CurrentPanleStyle >= 100 && CurrentPanleStyle < 140)
                        {
                            // Styles 116 to 119 get their labels and gapped slots only inside this
                            // block. When the two-part read did not happen, their rows keep icon
                            // labels and read slot i directly from myRevBuf.
                            if (CurrentPanleStyle == 118 || CurrentPanleStyle == 119 || CurrentPanleStyle == 117 ||
                                CurrentPanleStyle == 116)
                            {
                                if (b2 != null && b2.Length != 0)
                                {
                                    // All three statuses are reset to the first items before the
                                    // range checks, so a value read earlier from myRevBuf for this
                                    // row never carries through.
                                    sOffStatus = cl2.Items[0].ToString();
                                    sOnStatus = cl3.Items[0].ToString();
                                    sPressStatus = cl4.Items[0].ToString();
                                    // For these styles, rows map to device slots in groups of
                                    // three with gaps between them: rows 3 to 5 read slots 7 to 9,
                                    // rows 6 to 8 read slots 14 to 16, and rows 9 to 11 read slots
                                    // 21 to 23. The label is the slot number plus 1. Row 3 gives
                                    // "Button-8" from b2[22..24]. Row 9 gives "Button-22" from
                                    // b2[64..66], the last slot that came from the first reply.
                                    // Row 10 reads slot 22 at b2[67..69], which came from the
                                    // second reply. Row 11 reads b2[70..72], so b2 must hold at
                                    // least 73 bytes, which means byte 16 of the second reply must
                                    // be at least 18.
                                    if (i >= 3 && i <= 5)
                                    {
                                        bt = "Button-" + (i + 5);
                                        if (b2[1 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                    else if (i >= 6 && i <= 8)
                                    {
                                        // Row 6 maps to slot 14 and reads b2[43..45]; it is shown
                                        // as "Button-15".
                                        bt = "Button-" + (i + 9);
                                        if (b2[1 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                    else if (i >= 9 && i <= 11)
                                    {
                                        // Row 10 maps to slot 22 and shows "Button-23"; row 11
                                        // maps to slot 23 and shows "Button-24".
                                        bt = "Button-" + (i + 13);
                                        if (b2[1 + (i + 12) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + (i + 12) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + (i + 12) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                    else
                                    {
                                        // Rows 0 to 2 read b2[1..9], which are bytes 26 to 34 of
                                        // the first reply, not of the second reply now held in
                                        // myRevBuf.
                                        if (b2[1 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                }
                            }
                            else if (CurrentPanleStyle == 115)
                            {
                                // For style 115 the page decides the mapping. Page index 0 and
                                // page indices 2 and 3 read slot i directly from b2. Page index 1
                                // uses the same gapped slot groups as styles 116 to 119 and gives
                                // the rows fixed button numbers.
                                if (cbPage.SelectedIndex == 0)
                                {
                                    sOffStatus = cl2.Items[0].ToString();
                                    sOnStatus = cl3.Items[0].ToString();
                                    sPressStatus = cl4.Items[0].ToString();
                                    // Style 115 has no entry in the label chain above, so these
                                    // names and those for page index 1 are set only when the
                                    // two-part read happened; otherwise its rows keep icon labels.
                                    if (i == 0)
                                    {
                                        bt = "Page-2";
                                    }
                                    else if (i == 1)
                                    {
                                        bt = "Page-3";
                                    }
                                    else if (i == 2)
                                    {
                                        bt = "Page-4";
                                    }
                                    else if (i == 3)
                                    {
                                        bt = "AC";
                                    }
                                    // Page index 0 maps row i to slot i, so row 3, labelled "AC",
                                    // reads b2[10..12].
                                    if (b2[1 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (b2[1 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (b2[1 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();
                                }
                                else if (cbPage.SelectedIndex == 1)
                                {
                                    // The reset is followed by exactly one of the four range
                                    // branches, so every row of page index 1 takes its statuses
                                    // from b2 alone.
                                    sOffStatus = cl2.Items[0].ToString();
                                    sOnStatus = cl3.Items[0].ToString();
                                    sPressStatus = cl4.Items[0].ToString();
                                    if (i >= 3 && i <= 5)
                                    {
                                        if (b2[1 + (i + 4) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + (i + 4) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + (i + 4) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                    else if (i >= 6 && i <= 8)
                                    {
                                        // Row 8 maps to slot 16 and reads b2[49..51].
                                        if (b2[1 + (i + 8) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + (i + 8) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + (i + 8) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                    else if (i >= 9 && i <= 11)
                                    {
                                        // No else branches are needed here, because the three
                                        // statuses were already reset to the first items just
                                        // above; only a flag of 1 needs handling.
                                        if (b2[1 + (i + 12) * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        if (b2[1 + (i + 12) * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        if (b2[1 + (i + 12) * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    }
                                    else
                                    {
                                        // Rows 0 to 2 of page index 1 read their own slots,
                                        // b2[1..9].
                                        if (b2[1 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                        else sOffStatus = cl2.Items[0].ToString();

                                        if (b2[1 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                        else sOnStatus = cl3.Items[0].ToString();

                                        if (b2[1 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                        else sPressStatus = cl4.Items[0].ToString();
                                    }
                                    // As for styles 116 to 119, these labels are slot plus 1: row
                                    // 9 reads slot 21 and shows "Button-22".
                                    if (i == 3)
                                    {
                                        bt = "Button-8";
                                    }
                                    else if (i == 4)
                                    {
                                        bt = "Button-9";
                                    }
                                    else if (i == 5)
                                    {
                                        bt = "Button-10";
                                    }
                                    else if (i == 6)
                                    {
                                        bt = "Button-15";
                                    }
                                    else if (i == 7)
                                    {
                                        bt = "Button-16";
                                    }
                                    else if (i == 8)
                                    {
                                        bt = "Button-17";
                                    }
                                    else if (i == 9)
                                    {
                                        bt = "Button-22";
                                    }
                                    else if (i == 10)
                                    {
                                        bt = "Button-23";
                                    }
                                    else if (i == 11)
                                    {
                                        bt = "Button-24";
                                    }
                                }
                                else if (cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                                {
                                    // Pages 2 and 3 of style 115 have six rows each, and every one
                                    // of them reads slot i from b2.
                                    sOffStatus = cl2.Items[0].ToString();
                                    sOnStatus = cl3.Items[0].ToString();
                                    sPressStatus = cl4.Items[0].ToString();

                                    if (b2[1 + i * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (b2[1 + i * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (b2[1 + i * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();

                                    if (i == 6)
                                    {
                                        bt = "Back";
                                    }
                                }
                            }
                            else
                            {
                                // Every other style from 100 to 139 reads from b2 the slot that
                                // the style-specific mapping above gives for row i. Whenever the
                                // two-part read happened, this replaces the statuses set above,
                                // while the labels set there stay.
                                if (b2 != null && b2.Length != 0)
                                {
                                    // For styles with no special mapping, such as 103,
                                    // MapRowToSlot returns i, so this reads b2[1 + i * 3], which
                                    // is the first reply's triple for row i.
                                    int slot = MapRowToSlot(i);
                                    sOffStatus = cl2.Items[0].ToString();
                                    sOnStatus = cl3.Items[0].ToString();
                                    sPressStatus = cl4.Items[0].ToString();

                                    if (b2[1 + slot * 3] == 1) sOffStatus = cl2.Items[1].ToString();
                                    else sOffStatus = cl2.Items[0].ToString();

                                    if (b2[1 + slot * 3 + 1] == 1) sOnStatus = cl3.Items[1].ToString();
                                    else sOnStatus = cl3.Items[0].ToString();

                                    if (b2[1 + slot * 3 + 2] == 1) sPressStatus = cl4.Items[1].ToString();
                                    else sPressStatus = cl4.Items[0].ToString();
                                }
                            }
                        }
                    }

                    // The column order is cl1, cl2, cl3, cl4, cl6. Each status string comes from
                    // its column's own Items list, which a combo cell's value has to match.
                    dgvLightKeys.Rows.Add(new object[] { bt, sOffStatus, sOnStatus, sPressStatus, sButtonSensi });
                }
                // For style 3, row 3 offers only an off state. Its on and press combo cells are
                // swapped for read-only text cells holding the first item, drawn white on white so
                // nothing shows even when the row is selected. btnSave_Click clears the matching
                // frame bytes, so the two places must change together.
                if (CurrentPanleStyle == 3)
                {
                    // This guards the Rows[3] index; style 3 lists four rows.
                    if (dgvLightKeys.RowCount == 4)
                    {
                        // A text cell replaces the combo cell, so the user cannot choose the
                        // second item here. Its value is the first item, which the save loop
                        // already turns into 0 before the explicit clear.
                        DataGridViewCell btc = new DataGridViewTextBoxCell();
                        btc.Style.BackColor = Color.White;
                        btc.Value = cl3.Items[0].ToString();
                        // Cells[2] is the on column and Cells[3] below is the press column,
                        // matching the column order used by Rows.Add.
                        dgvLightKeys.Rows[3].Cells[2] = btc;
                        dgvLightKeys.Rows[3].Cells[2].ReadOnly = true;
                        dgvLightKeys.Rows[3].Cells[2].Style.ForeColor = Color.White;
                        dgvLightKeys.Rows[3].Cells[2].Style.SelectionBackColor = Color.White;
                        dgvLightKeys.Rows[3].Cells[2].Style.SelectionForeColor = Color.White;

                        // The press cell gets the same replacement, holding cl4's first item, so
                        // both hidden cells still hold text that the save loop can read with
                        // Value.ToString().
                        DataGridViewCell btd = new DataGridViewTextBoxCell();
                        btd.Style.BackColor = Color.White;
                        btd.Value = cl4.Items[0].ToString();
                        dgvLightKeys.Rows[3].Cells[3] = btd;
                        dgvLightKeys.Rows[3].Cells[3].ReadOnly = true;
                        dgvLightKeys.Rows[3].Cells[3].Style.ForeColor = Color.White;
                        dgvLightKeys.Rows[3].Cells[3].Style.SelectionBackColor = Color.White;
                        dgvLightKeys.Rows[3].Cells[3].Style.SelectionForeColor = Color.White;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This builds one or more 0x19CC frames from the grid for the selected page and, when cl6
        /// is shown, a 0x19D8 sensitivity frame. For each style and page, the row-to-slot mapping
        /// must be the exact inverse of the one in btnRef_Click, or a row's flags land on another
        /// slot.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The try covers the whole save, so an exception at any step stops the remaining
            // frames from being sent.
            try
            {
                // Isht is set only by the branch for style 115 on pages other than index 1 and for
                // styles 120 and 121. It tells the block after the chain to fill the row-sized
                // frame.
                bool Isht = false;
                // Nothing is sent until a page is chosen. The grid rows come from the last
                // refresh, and CurrentPanleStyle is the style that refresh read, so the mapping
                // below relies on the grid still showing that style and page.
                if (cbPage.SelectedIndex < 0) return;
                Cursor.Current = Cursors.WaitCursor;
                // The write frame is the page byte followed by three flag bytes per button slot:
                // off, on, press. A ButtonCountInOnePage of 10 gives 31 bytes. Every flag starts
                // at 0, and only a cell equal to the column's second item sets it to 1, so any
                // other cell text is saved as 0.
                byte[] bTmp = new byte[1 + TmpEnviro.ButtonCountInOnePage * 3];
                // The page byte uses the same 0-based index as the reads, so page "1" is saved as
                // 0.
                bTmp[0] = Convert.ToByte(cbPage.SelectedIndex);
                // For style 101 page 0, the save mirrors the read mapping: rows 3 to 5 go to
                // bTmp[22..30] (slots 7 to 9), and rows 6 and 7 go to bTmp[43..48] (slots 14 and
                // 15). bTmp must be at least 49 bytes, so ButtonCountInOnePage must be at least 16
                // here. Flags that are not set stay 0 from the new array.
                if (CurrentPanleStyle == 101 && cbPage.SelectedIndex == 0)
                {
                    // RowCount is the number of rows the last refresh built; for this style and
                    // page that is eight rows, indices 0 to 7.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        // Value.ToString() needs a non-null value. Refresh fills every cell with a
                        // string, and the edit handler replaces a cleared value before it can be
                        // read here.
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Row 3 goes to slot 7: 1 + 7 * 3 = 22, so bytes 22 to 24.
                        if (i == 3)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[22] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[23] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[24] = 1;
                        }
                        else if (i == 4)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[25] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[26] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[27] = 1;
                        }
                        else if (i == 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[28] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[29] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[30] = 1;
                        }
                        else if (i == 6)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[43] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[44] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[45] = 1;
                        }
                        else if (i == 7)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[46] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[47] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[48] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 keep their own slots, bytes 1 to 9 of the frame.
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 100 && cbPage.SelectedIndex == 0)
                {
                    // Style 100 page index 0 lists seven rows, so only row 6 takes the branch for
                    // rows from 6, landing on slot 14.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Rows 3 to 5 go to slots 7 to 9 (bTmp[22..30]), and rows from 6 go to
                        // slots 14 and beyond, the same slots read for style 100 page 0. Row 6
                        // lands at bTmp[43..45], so ButtonCountInOnePage must be at least 15.
                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 go to bytes 1 to 9, unchanged from their row index.
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 102 && cbPage.SelectedIndex == 0)
                {
                    // Style 102 page index 0 lists nine rows. Row 8 lands on slot 12, bytes 37 to
                    // 39, so ButtonCountInOnePage must be at least 13.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // From row 3, rows shift by four slots, so row 3 goes to bTmp[22..24], as
                        // read for style 102 page 0.
                        if (i >= 3)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 105 && cbPage.SelectedIndex == 2)
                {
                    // Page index 2 of style 105 lists five rows, so only row 4 moves; rows 0 to 3
                    // keep slots 0 to 3.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Row 4 of page index 2 goes to slot 7, bTmp[22..24], where the read took
                        // it from.
                        if (i == 4)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[22] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[23] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[24] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 106 && cbPage.SelectedIndex == 2)
                {
                    // Page index 2 of style 106 lists seven rows. Row 6 goes to slot 10, bytes 31
                    // to 33, so ButtonCountInOnePage must be at least 11.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Rows from 3 shift by four slots, as read for style 106 page index 2; row
                        // 6 lands on slot 10.
                        if (i >= 3)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 109 && cbPage.SelectedIndex == 0)
                {
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Rows 6 to 8 go to slots 14 to 16, so row 8 ends at bTmp[51] and
                        // ButtonCountInOnePage must be at least 17.
                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 keep slots 0 to 2, bytes 1 to 9.
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 111 && cbPage.SelectedIndex == 0)
                {
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Style 111 page 0 lists six rows, so only rows 3 to 5 shift, to
                        // bTmp[22..30]; the branch for rows 6 to 8 takes no rows.
                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6 && i <= 8)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 112 && cbPage.SelectedIndex == 0)
                {
                    // Style 112 page index 0 lists five rows, so the last row, row 4, ends at
                    // bTmp[27] and ButtonCountInOnePage must be at least 9.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();
                        // Rows 3 and 4 go to slots 7 and 8, bTmp[22..27], as read for style 112
                        // page 0.
                        if (i >= 3)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 110 && cbPage.SelectedIndex == 1)
                {
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // This uses the same gapped slots as the read for style 110 page index 1.
                        // Row 8 maps to slot 16 and ends at bTmp[51], so ButtonCountInOnePage must
                        // be at least 17.
                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 of style 110 page index 1 keep slots 0 to 2, as in the
                            // read.
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 113 && cbPage.SelectedIndex == 1)
                {
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Rows 3 to 5 go to slots 7 to 9, as read for style 113 page index 1. That
                        // page lists six rows, so the branch for rows from 6 takes no rows.
                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 114 && cbPage.SelectedIndex == 2)
                {
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Style 114 page index 2 lists six rows, so only rows 3 to 5 shift, to
                        // slots 7 to 9.
                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 115 && cbPage.SelectedIndex != 1 || CurrentPanleStyle == 120 || CurrentPanleStyle == 121)
                {
                    // Here the frame length follows the grid's row count instead of
                    // ButtonCountInOnePage; for example, six rows give 19 bytes. The new array is
                    // all zero, so its page byte is set again in the Isht block below.
                    bTmp = new byte[1 + dgvLightKeys.Rows.Count * 3];
                    // The test above groups as (style 115 and a page index other than 1) or style
                    // 120 or style 121, because && binds tighter than ||. Styles 120 and 121 take
                    // this path on any page.
                    Isht = true;
                }
                else if (CurrentPanleStyle == 115 && cbPage.SelectedIndex == 1)
                {
                    // The 67 bytes are the page byte plus 22 slots of three, the layout the read
                    // side expects when a reply carries 22 triples.
                    bTmp = new byte[67];
                    // The page byte is set here because this branch does not set Isht, so the
                    // block after the chain will not set it.
                    bTmp[0] = Convert.ToByte(cbPage.SelectedIndex);
                    // Only rows 0 to 9 fit this 67-byte frame. Row 9 maps to slot 21 at bytes 64
                    // to 66, the last slot in the frame. Row 10 would map to slot 22 at byte 67,
                    // so rows 10 and up go in the second frame, which is sent with page byte + 16.
                    // The loop needs at least ten rows in the grid; with fewer, the grid indexer
                    // throws, and the catch below only writes that to debug output.
                    for (int i = 0; i < 10; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6 && i <= 8)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else if (i >= 9)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 12) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 12) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 12) * 3 + 2] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 keep slots 0 to 2, bytes 1 to 9 of the 67-byte frame.
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 118 || CurrentPanleStyle == 117 || CurrentPanleStyle == 116)
                {
                    // This uses the same split as style 115 page index 1: rows 0 to 9 go here and
                    // rows from 10 go in the +16 frame. Style 117 lists 11 rows, and styles 116
                    // and 118 list 12.
                    bTmp = new byte[67];
                    bTmp[0] = Convert.ToByte(cbPage.SelectedIndex);
                    // For style 117 the loop covers rows 0 to 9 and the second frame carries row
                    // 10; for styles 116 and 118 the second frame carries rows 10 and 11.
                    for (int i = 0; i < 10; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else if (i >= 6 && i <= 8)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 8) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 8) * 3 + 2] = 1;
                        }
                        else if (i >= 9)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 12) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 12) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 12) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 119)
                {
                    // The 43 bytes are the page byte plus 14 slots. Rows 3 to 5 map to slots 7 to
                    // 9, so row 5 ends at bTmp[30]. The loop reads exactly six rows, the count
                    // listed for style 119 page 0.
                    bTmp = new byte[43];
                    bTmp[0] = Convert.ToByte(cbPage.SelectedIndex);
                    for (int i = 0; i < 6; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        if (i >= 3 && i <= 5)
                        {
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i + 4) * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i + 4) * 3 + 2] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 keep slots 0 to 2 in the 43-byte frame.
                            if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                            if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                            if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else
                {
                    // By default, row i goes straight to slot i at bTmp[1 + i * 3]. An empty grid
                    // still sends a frame holding only the page byte and zeros.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        // The default path also serves pages whose rows map one to one, such as
                        // style 105 page index 0, where row 5 goes to bytes 16 to 18.
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                        if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                        if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                    }
                }

                // This block runs after the branch chain because those branches replaced bTmp with
                // a row-sized array; here row i maps directly to slot i.
                if (Isht)
                {
                    // The page byte is written into the replacement array here; with page index 2,
                    // byte 0 becomes 2.
                    bTmp[0] = Convert.ToByte(cbPage.SelectedIndex);
                    // Each row goes to slot i, so five rows of style 121 fill bytes 1 to 15 of a
                    // 16-byte frame.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + i * 3] = 1;
                        if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + i * 3 + 1] = 1;
                        if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + i * 3 + 2] = 1;
                    }
                }

                // In btnRefClick, style 3 row 3 has its on and press cells replaced by read-only
                // text cells. Bytes 11 and 12 are that row's on and press flags (1 + 3 * 3 + 1 and
                // + 2), so for that row only the off flag is ever sent as set.
                if (CurrentPanleStyle == 3)
                {
                    // Index 12 needs a frame of at least 13 bytes. For style 3 the frame is 1 +
                    // ButtonCountInOnePage * 3 bytes long, so ButtonCountInOnePage must be at
                    // least 4.
                    bTmp[11] = 0;
                    bTmp[12] = 0;
                }
                // IsSuccess starts true, and each failing write returns before the value is
                // checked.
                bool IsSuccess = true;

                // This writes the page's image flags with 0x19CC. If the write fails, the method
                // returns with no message and nothing further is sent.
                if (CsConst.mySends.AddBufToSndList(bTmp, 0x19CC, SubNetID, DeviceID, false, true, true,
                    CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
                { }
                else
                {
                    IsSuccess = false;
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // Rows that did not fit the first frame are written in a second 0x19CC frame. It
                // is sent only after the first write succeeded, so a failed first write never
                // leaves only the second part updated.
                if (CurrentPanleStyle == 118 || (CurrentPanleStyle == 115 && cbPage.SelectedIndex == 1) ||
                    CurrentPanleStyle == 117 || CurrentPanleStyle == 116)
                {
                    // The 19 bytes are the page byte plus six slots, room for rows 10 to 15. The
                    // listed row counts reach at most row 11.
                    bTmp = new byte[19];
                    // The page byte plus 16 matches the second read in btnRef_Click; page index 1
                    // goes out as 17.
                    bTmp[0] = (byte)(Convert.ToByte(cbPage.SelectedIndex) + 16);
                    // Only rows from 10 go in this frame. With ten rows or fewer the loop does
                    // nothing, and the frame still goes out with its page byte and zero flags.
                    for (int i = 10; i < dgvLightKeys.Rows.Count; i++)
                    {
                        string sOffStatus = dgvLightKeys[1, i].Value.ToString();
                        string sOnStatus = dgvLightKeys[2, i].Value.ToString();
                        string sPressStatus = dgvLightKeys[3, i].Value.ToString();

                        // Row 10 goes to bytes 1 to 3 of this frame, which the read side places at
                        // b2[67..69], slot 22.
                        if (sOffStatus == cl2.Items[1].ToString()) bTmp[1 + (i - 10) * 3] = 1;
                        if (sOnStatus == cl3.Items[1].ToString()) bTmp[1 + (i - 10) * 3 + 1] = 1;
                        if (sPressStatus == cl4.Items[1].ToString()) bTmp[1 + (i - 10) * 3 + 2] = 1;
                    }
                    IsSuccess = true;

                    if (CsConst.mySends.AddBufToSndList(bTmp, 0x19CC, SubNetID, DeviceID, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
                    { }
                    else
                    {
                        IsSuccess = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                // Sensitivity is written only while cl6 is visible, the same condition as the read
                // in btnRef_Click. The designer creates cl6 hidden.
                if (cl6.Visible)
                {
                    // The sensitivity frame is one page byte plus one value per slot; a
                    // ButtonCountInOnePage of 10 gives 11 bytes.
                    bTmp = new byte[1 + TmpEnviro.ButtonCountInOnePage];
                    bTmp[0] = Convert.ToByte(cbPage.SelectedIndex);
                    // Sensitivity rows map one to one, row i to byte i + 1, without any of the
                    // gapped slot mappings used for the flags.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        // Row i goes to byte i + 1, so the grid must not hold more rows than
                        // ButtonCountInOnePage. Convert.ToByte throws on a value above 255, and
                        // the catch below then ends the save without a message.
                        bTmp[i + 1] = Convert.ToByte(HDLPF.IsNumStringMode(dgvLightKeys[4, i].Value.ToString(), 0, 255));
                    }
                    // This write is made only after every flag frame of this save succeeded, so a
                    // failed flag write means no 0x19D8 frame is sent.
                    if (CsConst.mySends.AddBufToSndList(bTmp, 0x19D8, SubNetID, DeviceID, false, true, true,
                    CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
                    { }
                    else
                    {
                        IsSuccess = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                // Each failed write returns early, so the confirmation appears only after every
                // frame of this save was accepted.
                if (IsSuccess)
                {
                    // The confirmation text is read from the INI file, and this is the only
                    // message the save shows.
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99786", ""),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a grid index past the rows present, ends the save with
                // only debug output; the user sees no message.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // This line is reached only after a caught exception; the success path returns before
            // it, and each failed write resets the cursor itself.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This copies a committed edit to the same column of every selected row, so one change
        /// applies to a whole multi-row selection; the grid selects full rows. It is skipped while
        /// isRead is set.
        /// </summary>
        private void dgvLightKeys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // isRead is true only while Load fills the combo lists, before the first refresh adds
            // rows, so every user edit made after that reaches the copy below.
            if (isRead) return;
            // An index of -1 means a header cell.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            // A cleared cell becomes an empty string, so btnSave_Click can call Value.ToString()
            // on it.
            if (dgvLightKeys[e.ColumnIndex, e.RowIndex].Value == null) dgvLightKeys[e.ColumnIndex, e.RowIndex].Value = "";
            // With no selected row there is nothing to copy to; the edited cell already holds the
            // new value.
            if (dgvLightKeys.SelectedRows.Count == 0) return;
            // The copy includes the edited row when it is selected, writing the same value back.
            // Setting Value from code ignores ReadOnly, so the hidden on and press cells of style
            // 3 row 3 can take a copied value; btnSave_Click clears their bytes anyway.
            for (int i = 0; i < dgvLightKeys.SelectedRows.Count; i++)
            {
                // The column index is reused as is: an edit in the sensitivity column copies a
                // number, and an edit in a status column copies one of its two texts. Edits in the
                // label column are copied too, but labels are not saved.
                dgvLightKeys.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLightKeys[e.ColumnIndex, e.RowIndex].Value;
            }
        }

        /// <summary>
        /// This commits each change at once, so a combo choice raises CellValueChanged immediately
        /// instead of when the cell loses focus.
        /// </summary>
        private void dgvLightKeys_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The handler does not check the column, so text cells such as the label and
            // sensitivity cells are committed the same way as combo cells.
            dgvLightKeys.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// This gives the device slot for row i of the current style and page, matching the
        /// gapped mappings used by the read and save code.
        /// </summary>
        private int MapRowToSlot(int i)
        {
            // The result depends on both the page index selected now and the style read by the
            // last refresh.
            int p = cbPage.SelectedIndex;
            byte s = CurrentPanleStyle;
            // Example: for style 102 page index 0, row 8 gives slot 12 and row 2 gives slot 2.
            if ((s == 102 && p == 0) || (s == 106 && p == 2) || (s == 112 && p == 0))
                return i >= 3 ? i + 4 : i;
            // Only row 4 moves, to slot 7; rows 0 to 3 keep their index.
            if (s == 105 && p == 2) return i == 4 ? 7 : i;
            // Example: for style 100 page index 0, row 4 gives slot 8 and row 6 gives slot 14.
            if (((s == 100 || s == 101 || s == 109 || s == 111) && p == 0) ||
                ((s == 110 || s == 113) && p == 1) || (s == 114 && p == 2))
            {
                if (i >= 3 && i <= 5) return i + 4;
                // Rows from 6 skip four more slots, so row 6 gives 14. Rows 0 to 2 match neither
                // test and fall through to return i.
                if (i >= 6) return i + 8;
            }
            // Styles 115 to 119 never reach this method, because their rows are handled in the
            // branches before the call.
            return i;
        }
    }
}
