/*
 * Lets the user replace a key icon by double-clicking a picture box. The chosen PNG must match
 * WidthON by HeightON exactly; it is shown in the box and then stored in ListPicData. The storage
 * address comes from a long ladder keyed on CurrentPanleStyle, then cbPage.SelectedIndex, then the
 * current row of dgvLightKeys, and several style numbers share one rung. Each stored entry is a
 * four-byte big-endian address followed by the image bytes, and any earlier entry for the same
 * address is replaced.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
       
        #region ALL KEYS
        /// <summary>
        /// InitializeComponent wires this handler to picON.MouseDoubleClick. The image is put into
        /// sender cast to PictureBox, so it appears in whichever box raised the event. The address
        /// fields picked below all end in T2 except for one style 3 row.
        /// </summary>
        private void picON_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The try covers the whole method, including the file dialog, the file load and every
            // CurrentRow access. Any exception from these steps ends in the catch at the bottom,
            // which keeps the handler from throwing back into the event loop.
            try
            {
                // The PNG filter and the dialog title are passed to HDLPF.OpenFileDialog. The path
                // it returns is tested on the next line, where null and empty both count as
                // nothing picked.
                string sPictureFilePath = HDLPF.OpenFileDialog(@"PNG Image|*.png", "Add Icons");
                // Returning here leaves both the picture box and ListPicData as they were.
                if (sPictureFilePath == null || sPictureFilePath == "")
                    return;

                // Image.FromFile throws on a file it cannot decode as an image. That exception
                // goes straight to the catch, so nothing is shown and nothing is stored for such a
                // file.
                Image p_picNew = Image.FromFile(sPictureFilePath);

                // The size must match exactly in both directions, and nothing is scaled. For
                // example, with WidthON and HeightON both 64, a 64*60 file fails on its height and
                // a 65*64 file fails on its width.
                if (p_picNew.Width != WidthON || p_picNew.Height != HeightON)
                {
                    // The message is a text read from the INI file, section Public and key 99811,
                    // followed by the required size. With both values at 64 it ends in 64*64.
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + WidthON.ToString() + "*" + HeightON.ToString());
                    // The picture box is assigned only after this check, so a rejected file leaves
                    // the old icon on screen.
                    return;
                }
                (sender as PictureBox).Image = p_picNew;
                // Holds the address chosen by the ladder. After the ladder, its value is split
                // into the four-byte prefix of the new ListPicData entry and compared with the
                // prefixes of entries already in the list.
                long Addr = 0;
                // Each rung tests CurrentPanleStyle first. Styles with pages then test
                // cbPage.SelectedIndex, and every style finally tests
                // dgvLightKeys.CurrentRow.Index. The rungs are chained with else-if and each style
                // number appears in only one rung, so their order does not change which branch
                // runs.
                if (CurrentPanleStyle == 0)
                {
                    // Style 0 has two page branches. Page index 0 maps six rows and page index 1
                    // maps twelve. A page index of 2, or -1 when nothing is selected, matches
                    // neither branch, so the address stays unset for that click.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // CurrentRow must be set here. With no current row the property access
                        // throws and control passes to the catch, after the box already shows the
                        // new image. Rows 0 to 5 map in order, so row 3 gives addressS0B4P1T2 and
                        // row 6 matches nothing.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS0B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS0B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS0B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS0B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS0B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS0B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page of style 0 covers rows 0 to 11, twice as many as the
                        // first. Row 9, for example, gives addressS0B10P2T2. Throughout the ladder
                        // the number after B is the row index plus one, and the number after P is
                        // the page index plus one.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS0B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS0B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS0B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS0B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS0B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS0B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS0B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS0B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS0B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS0B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS0B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS0B12P2T2;
                    }
                }
                else if (CurrentPanleStyle == 1)
                {
                    // Style 1 maps seven rows on page index 0 and twelve on page index 1. Any
                    // other page index finds no branch and stores nothing.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS1B1P1T2 through addressS1B7P1T2. Row 6 is the
                        // last match here, one row more than style 0 allows on its first page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS1B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS1B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS1B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS1B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS1B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS1B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS1B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 of style 1 matches rows 0 to 11 in the same order. Row 11
                        // gives addressS1B12P2T2, and row 12 falls through with the address still
                        // unset.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS1B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS1B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS1B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS1B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS1B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS1B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS1B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS1B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS1B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS1B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS1B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS1B12P2T2;
                    }
                }
                else if (CurrentPanleStyle == 2)
                {
                    // Style 2 turns the pattern of style 1 around: its first page has more rows
                    // than its second, nine against seven. Page indexes other than 0 and 1 store
                    // nothing.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 map to addressS2B1P1T2 through addressS2B9P1T2. Row 4, for
                        // example, gives addressS2B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS2B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS2B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS2B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS2B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS2B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS2B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS2B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS2B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS2B9P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // On page index 1 only rows 0 to 6 are matched, ending at addressS2B7P2T2.
                        // A row index of 7 or 8, which page 0 accepts, gets no address on this
                        // page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS2B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS2B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS2B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS2B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS2B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS2B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS2B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 3)
                {
                    // Style 3 never reads cbPage and matches rows 0 to 3. Row 0 takes
                    // addressS3B1P1T1, the one field in this ladder whose name ends in T1, while
                    // rows 1 to 3 take the T2 fields numbered B2 to B4.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS3B1P1T1;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS3B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS3B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS3B4P1T2;
                }
                else if (CurrentPanleStyle == 4)
                {
                    // Style 4 has no page test, so its six rows map the same way whatever cbPage
                    // shows, even with no page selected. Row 5 gives addressS4B6P1T2, and row 6
                    // leaves the address unset.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS4B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS4B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS4B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS4B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS4B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS4B6P1T2;
                }
                else if (CurrentPanleStyle == 5)
                {
                    // Style 5 has the same shape as style 4: six rows, no page check, and fields
                    // from addressS5B1P1T2 to addressS5B6P1T2. Row 0 gives the B1 field and row 2
                    // the B3 field.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS5B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS5B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS5B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS5B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS5B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS5B6P1T2;
                }
                else if (CurrentPanleStyle == 6)
                {
                    // Style 6 maps seven rows without looking at the page. Row 6 gives
                    // addressS6B7P1T2; any higher row index leaves the address at zero and the
                    // icon is only displayed.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS6B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS6B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS6B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS6B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS6B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS6B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS6B7P1T2;
                }
                else if (CurrentPanleStyle == 7)
                {
                    // Style 7 has three rows and no page test. Rows 0, 1 and 2 give the B1, B2 and
                    // B3 fields, and a fourth row matches nothing.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS7B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS7B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS7B3P1T2;
                }
                else if (CurrentPanleStyle == 8 || CurrentPanleStyle == 62)
                {
                    // Styles 8 and 62 share this rung and its three fields, so an icon set under
                    // style 62 is stored at the same addressS8 field as the same row under style
                    // 8. The page is not checked.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS8B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS8B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS8B3P1T2;
                }
                else if (CurrentPanleStyle == 9)
                {
                    // Style 9 maps nine rows on page index 0 and twelve on page index 1. Page
                    // index 2 or -1 matches neither branch.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 give addressS9B1P1T2 to addressS9B9P1T2. Row 7, for example,
                        // gives addressS9B8P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS9B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS9B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS9B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS9B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS9B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS9B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS9B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS9B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS9B9P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page of style 9 runs to row 11, so rows 9, 10 and 11 are
                        // matched only here. They give the B10, B11 and B12 fields with P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS9B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS9B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS9B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS9B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS9B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS9B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS9B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS9B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS9B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS9B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS9B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS9B12P2T2;
                    }
                }
                else if (CurrentPanleStyle == 10)
                {
                    // Style 10 maps eleven rows on page index 0 and twelve on page index 1, so the
                    // two pages differ by a single row.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 10 give the B1 to B11 fields with P1T2. Row 10, the last one,
                        // gives addressS10B11P1T2, and row 11 on this page stores nothing.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS10B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS10B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS10B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS10B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS10B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS10B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS10B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS10B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS10B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS10B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS10B11P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 has one row more than page 0: row 11 gives
                        // addressS10B12P2T2, and row 10 gives addressS10B11P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS10B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS10B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS10B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS10B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS10B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS10B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS10B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS10B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS10B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS10B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS10B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS10B12P2T2;
                    }
                }
                else if (CurrentPanleStyle == 11 || CurrentPanleStyle == 24)
                {
                    // Styles 11 and 24 share one set of fields, all named with S11. The first page
                    // maps nine rows and the second maps seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 map in order, and row 8 gives addressS11B9P1T2. Under style
                        // 24 the same row gives that same field, so both styles write to one
                        // address.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS11B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS11B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS11B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS11B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS11B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS11B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS11B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS11B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS11B9P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page stops at row 6 with addressS11B7P2T2, two rows fewer
                        // than page 0. Rows 7 and 8 get an address only on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS11B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS11B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS11B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS11B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS11B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS11B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS11B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 12 || CurrentPanleStyle == 36)
                {
                    // Styles 12 and 36 share fields named with S12. Page index 0 maps eight rows
                    // and page index 1 maps seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 7 give addressS12B1P1T2 through addressS12B8P1T2. For example,
                        // row 2 gives addressS12B3P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS12B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS12B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS12B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS12B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS12B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS12B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS12B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS12B8P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // On page index 1 the mapping ends at row 6. Row 7, which page 0 accepts,
                        // gets no address here.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS12B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS12B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS12B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS12B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS12B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS12B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS12B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 13 || CurrentPanleStyle == 83)
                {
                    // Styles 13 and 83 share four fields and skip the page test. Rows 0 to 3 give
                    // the same S13 fields whatever page is chosen, and row 4 matches nothing.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS13B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS13B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS13B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS13B4P1T2;
                }
                else if (CurrentPanleStyle == 14)
                {
                    // Style 14 maps six rows with no page test. Row 2 gives addressS14B3P1T2 and
                    // row 5 gives addressS14B6P1T2.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS14B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS14B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS14B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS14B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS14B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS14B6P1T2;
                }
                else if (CurrentPanleStyle == 15)
                {
                    // Style 15 maps nine rows on page index 0 and fifteen on page index 1. A third
                    // page index finds no branch.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 give the B1 to B9 fields with P1T2. Row 8 gives
                        // addressS15B9P1T2, and row 9 stores nothing on this page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS15B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS15B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS15B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS15B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS15B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS15B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS15B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS15B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS15B9P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page of style 15 runs to row 14. Row 14 gives
                        // addressS15B15P2T2, and row 12 gives addressS15B13P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS15B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS15B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS15B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS15B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS15B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS15B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS15B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS15B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS15B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS15B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS15B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS15B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS15B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS15B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS15B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 16)
                {
                    // Style 16 maps ten rows on page index 0 and fifteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 9 are matched. Row 9 gives addressS16B10P1T2, and row 10 gives
                        // nothing on this page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS16B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS16B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS16B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS16B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS16B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS16B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS16B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS16B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS16B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS16B10P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 14 and ends at addressS16B15P2T2. Rows 10
                        // to 14 are matched only on this page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS16B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS16B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS16B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS16B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS16B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS16B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS16B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS16B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS16B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS16B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS16B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS16B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS16B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS16B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS16B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 17)
                {
                    // Style 17 maps five rows and does not read cbPage. Row 4 gives
                    // addressS17B5P1T2, and row 5 leaves the address at zero.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS17B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS17B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS17B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS17B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS17B5P1T2;
                }
                else if (CurrentPanleStyle == 18)
                {
                    // Style 18 maps three rows with no page test. It has the same row count as
                    // style 7, but uses its own S18 fields.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS18B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS18B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS18B3P1T2;
                }
                else if (CurrentPanleStyle == 20)
                {
                    // No rung exists for style 19, which lies between 18 and 20, so this method
                    // stores nothing for that style. Style 20 maps six rows on page index 0 and
                    // fifteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give the B1 to B6 fields. Row 1 gives addressS20B2P1T2, and
                        // row 6 stores nothing on this page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS20B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS20B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS20B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS20B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS20B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS20B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 of style 20 runs to row 14. Row 13 gives addressS20B14P2T2,
                        // and row 6 gives addressS20B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS20B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS20B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS20B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS20B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS20B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS20B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS20B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS20B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS20B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS20B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS20B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS20B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS20B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS20B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS20B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 21)
                {
                    // Style 21 maps seven rows on the first page and fifteen on the second. Page
                    // indexes beyond 1 find no branch.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS21B1P1T2 through addressS21B7P1T2. Row 3, for
                        // example, gives addressS21B4P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS21B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS21B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS21B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS21B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS21B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS21B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS21B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Rows 0 to 14 are matched here. Row 10, for example, gives
                        // addressS21B11P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS21B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS21B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS21B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS21B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS21B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS21B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS21B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS21B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS21B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS21B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS21B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS21B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS21B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS21B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS21B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 22 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55)
                {
                    // Three styles, 22, 54 and 55, share this rung and its S22 fields. Page index
                    // 0 maps six rows and page index 1 maps seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 map in order. Row 5 gives addressS22B6P1T2 for any of the
                        // three styles.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS22B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS22B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS22B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS22B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS22B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS22B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 adds row 6, which gives addressS22B7P2T2. Rows 0 to 5 give
                        // the matching P2T2 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS22B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS22B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS22B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS22B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS22B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS22B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS22B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 23 || CurrentPanleStyle == 27)
                {
                    // Styles 23 and 27 share S23 fields. They map eight rows on page index 0 and
                    // seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 7 give addressS23B1P1T2 through addressS23B8P1T2. Row 6, for
                        // example, gives addressS23B7P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS23B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS23B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS23B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS23B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS23B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS23B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS23B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS23B8P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page ends at row 6, so row 7 gets an address only on page
                        // index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS23B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS23B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS23B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS23B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS23B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS23B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS23B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 25)
                {
                    // Style 25 maps seven rows on page index 0 and fifteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give the B1 to B7 fields with P1T2. Row 3 gives
                        // addressS25B4P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS25B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS25B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS25B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS25B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS25B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS25B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS25B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Rows 0 to 14 are matched on page index 1, from addressS25B1P2T2 up to
                        // addressS25B15P2T2. Row 8 gives addressS25B9P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS25B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS25B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS25B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS25B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS25B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS25B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS25B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS25B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS25B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS25B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS25B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS25B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS25B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS25B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS25B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 26 || CurrentPanleStyle == 31 || CurrentPanleStyle == 32 || CurrentPanleStyle == 45 || CurrentPanleStyle == 46)
                {
                    // Five styles, 26, 31, 32, 45 and 46, share this rung. It matches row 0 alone
                    // and ignores the page, so under these styles only the first row's icon can be
                    // stored, and any other row leaves the address at zero.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS26B1P1T2;
                }
                else if (CurrentPanleStyle == 28)
                {
                    // Style 28 maps eight rows on page index 0 and fifteen on page index 1. Style
                    // 27 is handled by the style 23 rung.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 7 give addressS28B1P1T2 through addressS28B8P1T2. Row 8
                        // matches nothing on this page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS28B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS28B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS28B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS28B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS28B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS28B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS28B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS28B8P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 14. Row 8 gives addressS28B9P2T2, and row
                        // 14 gives addressS28B15P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS28B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS28B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS28B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS28B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS28B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS28B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS28B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS28B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS28B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS28B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS28B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS28B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS28B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS28B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS28B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 29)
                {
                    // Style 29 maps four rows on page index 0 and fifteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give the B1 to B4 fields. Row 4 on this page finds no match.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS29B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS29B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS29B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS29B4P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page of style 29 runs to row 14. Row 4, unmatched on page 0,
                        // gives addressS29B5P2T2 here.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS29B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS29B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS29B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS29B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS29B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS29B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS29B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS29B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS29B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS29B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS29B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS29B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS29B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS29B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS29B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 30)
                {
                    // Style 30 maps four rows without a page test. Row 3 gives addressS30B4P1T2.
                    // Styles 31 and 32 are handled by the style 26 rung.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS30B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS30B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS30B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS30B4P1T2;
                }
                else if (CurrentPanleStyle == 33 || CurrentPanleStyle == 47)
                {
                    // Styles 33 and 47 share two fields and ignore the page. Rows 0 and 1 give
                    // addressS33B1P1T2 and addressS33B2P1T2, and row 2 stores nothing.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS33B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS33B2P1T2;
                }
                else if (CurrentPanleStyle == 34)
                {
                    // Style 34 maps six rows with no page test. It follows the same order as style
                    // 4, but uses S34 fields.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS34B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS34B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS34B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS34B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS34B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS34B6P1T2;
                }
                else if (CurrentPanleStyle == 35 || CurrentPanleStyle == 90)
                {
                    // Styles 35 and 90 share S35 fields. They map five rows on page index 0 and
                    // seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 map in order. Row 4 gives addressS35B5P1T2, and row 5 stores
                        // nothing on this page.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS35B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS35B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS35B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS35B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS35B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 reaches row 6, so rows 5 and 6 are matched only on this
                        // page. Row 6 gives addressS35B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS35B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS35B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS35B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS35B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS35B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS35B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS35B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 37)
                {
                    // Style 37 maps five rows and ignores cbPage. Row 0 gives addressS37B1P1T2 and
                    // row 4 gives addressS37B5P1T2. Style 36 is handled by the style 12 rung.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS37B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS37B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS37B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS37B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS37B5P1T2;
                }
                else if (CurrentPanleStyle == 38)
                {
                    // Style 38 has the same five-row, page-free shape as style 37, but with S38
                    // fields. Row 2 gives addressS38B3P1T2.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS38B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS38B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS38B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS38B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS38B5P1T2;
                }
                else if (CurrentPanleStyle == 39 || CurrentPanleStyle == 48)
                {
                    // Styles 39 and 48 share three S39 fields and do not read the page. Rows 0 to
                    // 2 map in order.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS39B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS39B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS39B3P1T2;
                }
                else if (CurrentPanleStyle == 40)
                {
                    // Style 40 maps seven rows on each of two pages. Page index 0 uses the
                    // reordered mapping described just below, while page index 1 keeps the plain
                    // order.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 3 to 6 on this page map to keys 6, 7, 4, 5 in that order.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS40B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS40B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS40B3P1T2;

                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS40B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS40B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS40B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS40B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 of style 40 maps rows in plain order. Row 3 gives
                        // addressS40B4P2T2 here, while on page 0 the same row gives
                        // addressS40B6P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS40B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS40B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS40B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS40B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS40B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS40B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS40B7P2T2;

                    }
                }
                else if (CurrentPanleStyle == 41)
                {
                    // Style 41 maps eight rows without a page test. Row 7 gives addressS41B8P1T2.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS41B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS41B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS41B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS41B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS41B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS41B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS41B7P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 7)
                        Addr = addressS41B8P1T2;
                }
                else if (CurrentPanleStyle == 42 || CurrentPanleStyle == 56)
                {
                    // Styles 42 and 56 share S42 fields, with seven rows on each of the two pages.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 map in order on page index 0. Row 2 gives addressS42B3P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS42B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS42B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS42B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS42B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS42B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS42B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS42B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 matches page 0 row for row, with P2 in place of P1 in the
                        // field names. Row 2 gives addressS42B3P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS42B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS42B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS42B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS42B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS42B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS42B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS42B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 44)
                {
                    // No rung exists for style 43, so nothing is stored for it. Style 44 maps
                    // seven rows and does not look at cbPage; row 6 gives addressS44B7P1T2.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS44B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS44B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS44B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS44B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS44B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS44B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS44B7P1T2;
                }
                else if (CurrentPanleStyle == 49 || CurrentPanleStyle == 64)
                {
                    // Styles 49 and 64 share four S49 fields, one for each of rows 0 to 3, with no
                    // page test.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS49B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS49B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS49B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS49B4P1T2;
                }
                else if (CurrentPanleStyle == 50)
                {
                    // Style 50 maps five rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 give addressS50B1P1T2 through addressS50B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS50B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS50B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS50B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS50B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS50B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Rows 0 to 6 are matched on page index 1. Row 6 gives addressS50B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS50B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS50B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS50B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS50B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS50B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS50B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS50B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 51)
                {
                    // Style 51 maps two rows with no page test. Rows 0 and 1 give the B1 and B2
                    // fields.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS51B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS51B2P1T2;
                }
                else if (CurrentPanleStyle == 52)
                {
                    // Style 52 maps four rows with no page test. Row 1 gives addressS52B2P1T2.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS52B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS52B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS52B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS52B4P1T2;
                }
                else if (CurrentPanleStyle == 53)
                {
                    // Style 53 maps four rows on page index 0 and seven on page index 1. Styles 54
                    // and 55 are handled by the style 22 rung.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give the B1 to B4 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS53B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS53B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS53B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS53B4P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 runs to row 6. Row 5 gives addressS53B6P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS53B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS53B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS53B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS53B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS53B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS53B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS53B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 57)
                {
                    // Style 57 maps seven rows on each of its two pages. Style 56 is handled by
                    // the style 42 rung.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS57B1P1T2 through addressS57B7P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS57B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS57B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS57B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS57B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS57B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS57B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS57B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page uses the same row range. Row 0 gives addressS57B1P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS57B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS57B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS57B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS57B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS57B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS57B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS57B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 58)
                {
                    // Style 58 maps twelve rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 11 are matched. Row 11 gives addressS58B12P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS58B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS58B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS58B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS58B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS58B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS58B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS58B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS58B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS58B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS58B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS58B11P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS58B12P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 6, so rows 7 to 11, which page 0 accepts, get
                        // no address here.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS58B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS58B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS58B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS58B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS58B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS58B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS58B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 59)
                {
                    // Style 59 maps four rows on page index 0 and fifteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give addressS59B1P1T2 through addressS59B4P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS59B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS59B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS59B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS59B4P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page reaches row 14. Row 11 gives addressS59B12P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS59B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS59B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS59B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS59B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS59B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS59B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS59B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS59B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS59B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS59B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS59B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS59B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS59B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS59B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS59B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 60)
                {
                    // Style 60 maps eight rows and does not test the page. Row 5 gives
                    // addressS60B6P1T2.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS60B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS60B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS60B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS60B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS60B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS60B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS60B7P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 7)
                        Addr = addressS60B8P1T2;
                }
                else if (CurrentPanleStyle == 61)
                {
                    // Style 61 maps fourteen rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 13 give the B1 to B14 fields. Row 13 gives addressS61B14P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS61B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS61B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS61B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS61B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS61B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS61B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS61B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS61B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS61B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS61B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS61B11P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS61B12P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS61B13P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS61B14P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6, half as many rows as page 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS61B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS61B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS61B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS61B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS61B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS61B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS61B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 63)
                {
                    // Style 62 has no rung of its own because it shares the style 8 rung. Style 63
                    // maps seven rows without a page test.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS63B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS63B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS63B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS63B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS63B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS63B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS63B7P1T2;
                }
                else if (CurrentPanleStyle == 65)
                {
                    // Style 65 maps five rows with no page test. Style 64 is handled by the style
                    // 49 rung.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS65B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS65B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS65B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS65B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS65B5P1T2;
                }
                else if (CurrentPanleStyle == 66)
                {
                    // Style 66 maps six rows on page index 0 and thirteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give addressS66B1P1T2 through addressS66B6P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS66B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS66B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS66B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS66B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS66B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS66B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Rows 0 to 12 are matched on the second page. Row 12 gives
                        // addressS66B13P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS66B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS66B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS66B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS66B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS66B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS66B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS66B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS66B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS66B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS66B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS66B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS66B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS66B13P2T2;
                    }
                }
                else if (CurrentPanleStyle == 67)
                {
                    // Style 67 maps two rows on page index 0 and thirteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Only rows 0 and 1 are matched on page 0, giving the B1 and B2 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS67B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS67B2P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // The second page runs to row 12. Row 2, unmatched on page 0, gives
                        // addressS67B3P2T2 here.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS67B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS67B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS67B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS67B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS67B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS67B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS67B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS67B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS67B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS67B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS67B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS67B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS67B13P2T2;
                    }
                }
                else if (CurrentPanleStyle == 68)
                {
                    // Style 68 maps three rows on page index 0 and thirteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 give addressS68B1P1T2 through addressS68B3P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS68B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS68B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS68B3P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Rows 0 to 12 are matched on page index 1. Row 6 gives addressS68B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS68B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS68B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS68B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS68B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS68B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS68B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS68B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS68B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS68B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS68B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS68B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS68B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS68B13P2T2;
                    }
                }
                else if (CurrentPanleStyle == 69)
                {
                    // Style 69 maps three rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 are matched on page 0. Row 3 stores nothing there.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS69B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS69B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS69B3P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6. Row 3 gives addressS69B4P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS69B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS69B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS69B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS69B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS69B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS69B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS69B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 70)
                {
                    // Style 70 maps ten rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 9 map in order. Row 9 gives addressS70B10P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS70B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS70B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS70B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS70B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS70B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS70B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS70B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS70B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS70B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS70B10P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 6, which gives addressS70B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS70B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS70B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS70B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS70B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS70B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS70B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS70B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 71)
                {
                    // Style 71 maps eight rows with no page test. It has the same shape as style
                    // 60, but uses S71 fields.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS71B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS71B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS71B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS71B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS71B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS71B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS71B7P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 7)
                        Addr = addressS71B8P1T2;
                }
                else if (CurrentPanleStyle == 72)
                {
                    // Style 72 is the first style in the ladder with more than two page branches.
                    // It covers page indexes 0 to 3: page index 0 maps nine rows and the other
                    // three map ten each.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 give addressS72B1P1T2 through addressS72B9P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS72B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS72B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS72B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS72B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS72B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS72B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS72B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS72B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS72B9P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 matches rows 0 to 9. Row 9 gives addressS72B10P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS72B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS72B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS72B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS72B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS72B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS72B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS72B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS72B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS72B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS72B10P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // The third page, index 2, uses fields with P3. Row 4 gives
                        // addressS72B5P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS72B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS72B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS72B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS72B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS72B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS72B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS72B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS72B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS72B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS72B10P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // The fourth page, index 3, maps the same ten rows to P4 fields. A page
                        // index of 4 would match no branch.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS72B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS72B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS72B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS72B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS72B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS72B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS72B7P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS72B8P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS72B9P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS72B10P4T2;
                    }
                }
                else if (CurrentPanleStyle == 73)
                {
                    // Style 73 has four page branches: four rows on page index 0, then ten rows on
                    // each of indexes 1 to 3.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give the B1 to B4 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS73B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS73B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS73B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS73B4P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 9.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS73B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS73B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS73B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS73B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS73B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS73B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS73B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS73B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS73B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS73B10P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 9 with P3 fields. Row 0 gives
                        // addressS73B1P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS73B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS73B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS73B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS73B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS73B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS73B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS73B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS73B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS73B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS73B10P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 9 with P4 fields. Row 9 gives
                        // addressS73B10P4T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS73B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS73B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS73B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS73B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS73B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS73B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS73B7P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS73B8P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS73B9P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS73B10P4T2;
                    }
                }
                else if (CurrentPanleStyle == 74)
                {
                    // Style 74 has four page branches: three rows on page index 0 and ten on each
                    // of indexes 1 to 3.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 give addressS74B1P1T2 through addressS74B3P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS74B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS74B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS74B3P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 matches rows 0 to 9. Row 5 gives addressS74B6P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS74B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS74B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS74B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS74B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS74B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS74B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS74B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS74B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS74B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS74B10P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 follows the same ten-row pattern with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS74B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS74B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS74B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS74B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS74B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS74B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS74B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS74B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS74B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS74B10P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 is the last branch of style 74. Row 7 gives
                        // addressS74B8P4T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS74B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS74B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS74B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS74B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS74B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS74B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS74B7P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS74B8P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS74B9P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS74B10P4T2;
                    }
                }
                else if (CurrentPanleStyle == 75)
                {
                    // Style 75 has four page branches: nine rows on page index 0 and ten on each
                    // of the other three.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 map in order. Row 8 gives addressS75B9P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS75B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS75B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS75B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS75B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS75B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS75B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS75B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS75B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS75B9P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 9.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS75B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS75B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS75B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS75B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS75B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS75B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS75B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS75B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS75B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS75B10P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 9 with P3 fields. Row 1 gives
                        // addressS75B2P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS75B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS75B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS75B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS75B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS75B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS75B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS75B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS75B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS75B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS75B10P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 9 with P4 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS75B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS75B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS75B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS75B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS75B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS75B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS75B7P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS75B8P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS75B9P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS75B10P4T2;
                    }
                }
                else if (CurrentPanleStyle == 76)
                {
                    // Style 76 has four page branches: five rows on page index 0 and ten on each
                    // of indexes 1 to 3.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 give addressS76B1P1T2 through addressS76B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS76B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS76B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS76B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS76B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS76B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 matches rows 0 to 9. Row 8 gives addressS76B9P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS76B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS76B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS76B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS76B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS76B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS76B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS76B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS76B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS76B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS76B10P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 uses P3 fields for rows 0 to 9.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS76B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS76B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS76B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS76B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS76B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS76B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS76B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS76B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS76B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS76B10P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 uses P4 fields for rows 0 to 9. Row 3 gives
                        // addressS76B4P4T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS76B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS76B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS76B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS76B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS76B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS76B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS76B7P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS76B8P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS76B9P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS76B10P4T2;
                    }
                }
                else if (CurrentPanleStyle == 77)
                {
                    // Style 77 maps seven rows with no page test, so any page selection gives the
                    // same field for a given row.
                    if (dgvLightKeys.CurrentRow.Index == 0)
                        Addr = addressS77B1P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 1)
                        Addr = addressS77B2P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 2)
                        Addr = addressS77B3P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 3)
                        Addr = addressS77B4P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 4)
                        Addr = addressS77B5P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 5)
                        Addr = addressS77B6P1T2;
                    else if (dgvLightKeys.CurrentRow.Index == 6)
                        Addr = addressS77B7P1T2;
                }
                else if (CurrentPanleStyle == 78)
                {
                    // Style 78 maps eleven rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 10 give addressS78B1P1T2 through addressS78B11P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS78B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS78B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS78B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS78B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS78B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS78B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS78B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS78B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS78B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS78B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS78B11P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 6, so rows 7 to 10 get no address here.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS78B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS78B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS78B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS78B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS78B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS78B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS78B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 79)
                {
                    // Style 79 maps five rows on page index 0 and fifteen on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 are matched on page 0. Row 4 gives addressS79B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS79B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS79B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS79B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS79B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS79B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 14. Row 14 gives addressS79B15P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS79B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS79B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS79B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS79B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS79B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS79B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS79B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS79B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS79B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS79B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS79B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS79B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS79B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS79B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS79B15P2T2;
                    }
                }
                else if (CurrentPanleStyle == 80)
                {
                    // Style 80 maps eleven rows on page index 0 and seven on page index 1, the
                    // same shape as style 78.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 10 map in order. Row 10 gives addressS80B11P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS80B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS80B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS80B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS80B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS80B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS80B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS80B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS80B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS80B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS80B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS80B11P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS80B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS80B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS80B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS80B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS80B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS80B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS80B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 81)
                {
                    // Style 81 maps seven rows on each of its two pages.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give the B1 to B7 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS81B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS81B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS81B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS81B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS81B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS81B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS81B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 repeats the range with P2T2 fields. Row 4 gives
                        // addressS81B5P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS81B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS81B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS81B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS81B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS81B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS81B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS81B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 82)
                {
                    // Style 82 has three page branches: three rows on page index 0 and ten on each
                    // of indexes 1 and 2. Page index 3 matches nothing.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 give addressS82B1P1T2 through addressS82B3P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS82B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS82B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS82B3P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 matches rows 0 to 9.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS82B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS82B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS82B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS82B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS82B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS82B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS82B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS82B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS82B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS82B10P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 matches rows 0 to 9 with P3 fields. Row 9 gives
                        // addressS82B10P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS82B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS82B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS82B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS82B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS82B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS82B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS82B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS82B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS82B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS82B10P3T2;
                    }
                }
                else if (CurrentPanleStyle == 84)
                {
                    // Style 84 maps six rows on page index 0 and five on page index 1. Style 83 is
                    // handled by the style 13 rung.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 map in order on page 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS84B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS84B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS84B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS84B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS84B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS84B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 4, one row short of page 0, so row 5 gets no
                        // address here.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS84B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS84B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS84B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS84B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS84B5P2T2;
                    }
                }
                else if (CurrentPanleStyle == 85)
                {
                    // Style 85 tests cbPage but has a branch for page index 0 alone. Choosing any
                    // other page leaves the address at zero.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give addressS85B1P1T2 through addressS85B6P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS85B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS85B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS85B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS85B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS85B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS85B6P1T2;
                    }
                }
                else if (CurrentPanleStyle == 86)
                {
                    // Style 86 has three page branches: six rows on page index 0 and seven on each
                    // of indexes 1 and 2.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 are matched on page 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS86B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS86B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS86B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS86B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS86B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS86B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6. Row 6 gives addressS86B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS86B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS86B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS86B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS86B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS86B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS86B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS86B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS86B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS86B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS86B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS86B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS86B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS86B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS86B7P3T2;
                    }
                }
                else if (CurrentPanleStyle == 87)
                {
                    // Style 87 has three page branches of seven rows each.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS87B1P1T2 through addressS87B7P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS87B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS87B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS87B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS87B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS87B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS87B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS87B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 uses the same rows with P2T2 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS87B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS87B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS87B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS87B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS87B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS87B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS87B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 uses the same rows with P3T2 fields. Row 2 gives
                        // addressS87B3P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS87B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS87B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS87B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS87B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS87B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS87B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS87B7P3T2;
                    }
                }
                else if (CurrentPanleStyle == 95)
                {
                    // Style 95 sits before styles 88 to 94 in the ladder. Each rung tests a
                    // distinct number, so this placement does not change which branch runs. Its
                    // three pages map ten rows, then seven, then seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 9 map in order on page index 0. Row 9 gives addressS95B10P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS95B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS95B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS95B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS95B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS95B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS95B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS95B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS95B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS95B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS95B10P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS95B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS95B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS95B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS95B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS95B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS95B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS95B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS95B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS95B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS95B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS95B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS95B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS95B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS95B7P3T2;
                    }
                }
                else if (CurrentPanleStyle == 88)
                {
                    // Style 88 maps seven rows on page index 0 and four on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give the B1 to B7 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS88B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS88B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS88B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS88B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS88B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS88B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS88B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 3, which gives addressS88B4P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS88B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS88B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS88B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS88B4P2T2;

                    }
                }
                else if (CurrentPanleStyle == 89)
                {
                    // Style 89 maps four rows on each of its two pages.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give addressS89B1P1T2 through addressS89B4P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS89B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS89B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS89B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS89B4P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 repeats rows 0 to 3 with P2 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS89B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS89B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS89B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS89B4P2T2;
                    }
                }
                else if (CurrentPanleStyle == 91)
                {
                    // Style 91 maps eleven rows on page index 0 and ten on page index 1. Style 90
                    // is handled by the style 35 rung.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 10 map in order. Row 10 gives addressS91B11P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS91B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS91B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS91B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS91B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS91B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS91B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS91B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS91B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS91B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS91B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS91B11P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 9, so row 10 gets an address only on page
                        // 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS91B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS91B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS91B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS91B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS91B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS91B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS91B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS91B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS91B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS91B10P2T2;


                    }
                }
                else if (CurrentPanleStyle == 92)
                {
                    // Style 92 has three page branches: three rows, then ten, then seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 are matched on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS92B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS92B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS92B3P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 9. Row 7 gives addressS92B8P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS92B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS92B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS92B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS92B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS92B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS92B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS92B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS92B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS92B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS92B10P2T2;


                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS92B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS92B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS92B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS92B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS92B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS92B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS92B7P3T2;
                    }
                }
                else if (CurrentPanleStyle == 93)
                {
                    // Style 93 maps five rows on page index 0 and four on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 give addressS93B1P1T2 through addressS93B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS93B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS93B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS93B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS93B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS93B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 3, so row 4 gets an address only on page 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS93B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS93B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS93B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS93B4P2T2;


                    }
                }
                else if (CurrentPanleStyle == 94)
                {
                    // Style 94 maps nine rows on page index 0 and ten on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 map in order. Row 8 gives addressS94B9P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS94B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS94B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS94B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS94B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS94B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS94B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS94B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS94B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS94B9P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 adds row 9, which gives addressS94B10P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS94B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS94B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS94B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS94B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS94B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS94B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS94B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS94B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS94B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS94B10P2T2;
                    }
                }
                else if (CurrentPanleStyle == 96)
                {
                    // Style 96 has three page branches: three rows, seven rows and fifteen rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 are matched on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS96B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS96B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS96B3P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS96B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS96B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS96B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS96B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS96B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS96B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS96B7P2T2;

                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 14 with P3 fields. Row 14 gives
                        // addressS96B15P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS96B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS96B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS96B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS96B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS96B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS96B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS96B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS96B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS96B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS96B10P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS96B11P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS96B12P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS96B13P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS96B14P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS96B15P3T2;
                    }
                }
                else if (CurrentPanleStyle == 97)
                {
                    // Style 97 has three page branches: four rows, seven rows and fifteen rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give addressS97B1P1T2 through addressS97B4P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS97B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS97B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS97B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS97B4P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS97B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS97B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS97B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS97B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS97B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS97B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS97B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 14. Row 12 gives addressS97B13P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS97B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS97B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS97B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS97B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS97B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS97B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS97B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS97B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS97B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS97B10P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS97B11P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS97B12P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS97B13P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS97B14P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS97B15P3T2;
                    }
                }
                else if (CurrentPanleStyle == 98)
                {
                    // Style 98 maps six rows on each of its two pages.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS98B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS98B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS98B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS98B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS98B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS98B6P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 repeats rows 0 to 5 with P2 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS98B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS98B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS98B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS98B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS98B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS98B6P2T2;

                    }
                }
                else if (CurrentPanleStyle == 100)
                {
                    // No rung exists for style 99. Style 100 has a branch for page index 0 alone,
                    // mapping seven rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS100B1P1T2 through addressS100B7P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS100B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS100B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS100B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS100B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS100B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS100B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS100B7P1T2;
                    }
                }
                else if (CurrentPanleStyle == 101)
                {
                    // Style 101 maps eight rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 7 map in order. Row 7 gives addressS101B8P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS101B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS101B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS101B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS101B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS101B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS101B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS101B7P1T2;   
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS101B8P1T2;                        
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 stops at row 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS101B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS101B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS101B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS101B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS101B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS101B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS101B7P2T2;                        
                    }
                }
                else if (CurrentPanleStyle == 102)
                {
                    // Style 102 maps nine rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 give the B1 to B9 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS102B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS102B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS102B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS102B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS102B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS102B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS102B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS102B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS102B9P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6. Row 6 gives addressS102B7P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS102B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS102B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS102B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS102B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS102B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS102B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS102B7P2T2;
                    }
                }
                else if (CurrentPanleStyle == 103)
                {
                    // Style 103 has three page branches: five rows, sixteen rows and fourteen
                    // rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 give addressS103B1P1T2 through addressS103B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS103B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS103B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS103B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS103B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS103B5P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 15, the highest row index reached in this
                        // ladder, which style 104 shares. Row 15 gives addressS103B16P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS103B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS103B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS103B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS103B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS103B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS103B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS103B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS103B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS103B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS103B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS103B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS103B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS103B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS103B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS103B15P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 15)
                            Addr = addressS103B16P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 13 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS103B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS103B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS103B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS103B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS103B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS103B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS103B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS103B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS103B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS103B10P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS103B11P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS103B12P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS103B13P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS103B14P3T2;
                    }
                }
                else if (CurrentPanleStyle == 104)
                {
                    // Style 104 has three page branches: eight rows, sixteen rows and fourteen
                    // rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 7 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS104B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS104B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS104B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS104B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS104B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS104B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS104B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS104B8P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 15. Row 15 gives addressS104B16P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS104B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS104B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS104B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS104B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS104B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS104B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS104B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS104B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS104B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS104B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS104B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS104B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS104B13P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS104B14P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 14)
                            Addr = addressS104B15P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 15)
                            Addr = addressS104B16P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 13. Row 13 gives addressS104B14P3T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS104B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS104B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS104B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS104B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS104B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS104B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS104B7P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS104B8P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS104B9P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS104B10P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS104B11P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS104B12P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS104B13P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 13)
                            Addr = addressS104B14P3T2;
                    }
                }
                else if (CurrentPanleStyle == 105)
                {
                    // Style 105 has three page branches: six rows, seven rows and five rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give addressS105B1P1T2 through addressS105B6P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS105B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS105B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS105B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS105B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS105B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS105B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS105B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS105B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS105B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS105B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS105B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS105B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS105B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 4 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS105B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS105B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS105B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS105B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS105B5P3T2;
                    }
                }
                else if (CurrentPanleStyle == 106)
                {
                    // Style 106 has three page branches: six rows, then seven and seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS106B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS106B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS106B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS106B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS106B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS106B6P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS106B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS106B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS106B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS106B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS106B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS106B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS106B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS106B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS106B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS106B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS106B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS106B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS106B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS106B7P3T2;

                            
                    }
                }
                else if (CurrentPanleStyle == 107)
                {
                    // Style 107 has a branch for page index 0 alone, with nine rows. Any other
                    // page leaves the address at zero.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 give addressS107B1P1T2 through addressS107B9P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS107B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS107B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS107B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS107B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS107B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS107B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS107B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS107B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS107B9P1T2;

                    }

                }
                else if (CurrentPanleStyle == 108)
                {
                    // Style 108 has a branch for page index 0 alone, with five rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 map in order. Row 4 gives addressS108B5P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS108B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS108B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS108B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS108B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS108B5P1T2;

                    }
                }
                else if (CurrentPanleStyle == 109)
                {
                    // Style 109 has three page branches: nine rows, then seven and seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 8 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS109B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS109B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS109B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS109B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS109B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS109B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS109B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS109B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS109B9P1T2;


                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS109B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS109B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS109B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS109B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS109B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS109B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS109B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS109B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS109B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS109B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS109B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS109B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS109B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS109B7P3T2;

                    }
                }
                else if (CurrentPanleStyle == 110)
                {
                    // Style 110 has four page branches: four rows, ten rows, then seven and seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 give the B1 to B4 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS110B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS110B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS110B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS110B4P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 9.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS110B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS110B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS110B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS110B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS110B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS110B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS110B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS110B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS110B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS110B10P2T2;

                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS110B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS110B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS110B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS110B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS110B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS110B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS110B7P3T2;

                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 6 with P4 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS110B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS110B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS110B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS110B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS110B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS110B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS110B7P4T2;

                    }
                }
                else if (CurrentPanleStyle == 111)
                {
                    // Style 111 has a branch for page index 0 alone, with six rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give addressS111B1P1T2 through addressS111B6P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS111B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS111B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS111B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS111B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS111B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS111B6P1T2;


                    }
                }
                else if (CurrentPanleStyle == 112)
                {
                    // Style 112 maps five rows on page index 0 and seven on page index 1.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 are matched on page 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS112B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS112B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS112B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS112B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS112B5P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS112B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS112B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS112B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS112B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS112B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS112B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS112B7P2T2;


                    }
                }
                else if (CurrentPanleStyle == 113)
                {
                    // Style 113 has three page branches: six rows, then seven and seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS113B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS113B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS113B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS113B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS113B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS113B6P1T2;


                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS113B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS113B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS113B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS113B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS113B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS113B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS113B7P2T2;


                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS113B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS113B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS113B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS113B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS113B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS113B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS113B7P3T2;


                    }

                }
                else if (CurrentPanleStyle == 114)
                {
                    // Style 114 has the same three-page shape as style 113: six rows, then seven
                    // and seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give the B1 to B6 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS114B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS114B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS114B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS114B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS114B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS114B6P1T2;


                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS114B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS114B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS114B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS114B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS114B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS114B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS114B7P2T2;


                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS114B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS114B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS114B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS114B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS114B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS114B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS114B7P3T2;


                    }
                }
                else if (CurrentPanleStyle == 115)
                {
                    // Style 115 has four page branches: four rows, thirteen rows, then seven and
                    // seven.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS115B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS115B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS115B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS115B4P1T2;
                        
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 12. Row 12 gives addressS115B13P2T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS115B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS115B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS115B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS115B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS115B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS115B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS115B7P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS115B8P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS115B9P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS115B10P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS115B11P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS115B12P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 12)
                            Addr = addressS115B13P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS115B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS115B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS115B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS115B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS115B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS115B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS115B7P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 6 with P4 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS115B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS115B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS115B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS115B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS115B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS115B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS115B7P4T2;


                    }
                }
                else if (CurrentPanleStyle == 116)
                {
                    // Style 116 has a branch for page index 0 alone, with twelve rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 11 map in order. Row 11 gives addressS116B12P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS116B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS116B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS116B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS116B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS116B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS116B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS116B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS116B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS116B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS116B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS116B11P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS116B12P1T2;
                    }
                }
                else if (CurrentPanleStyle == 117)
                {
                    // Style 117 has a branch for page index 0 alone, with eleven rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 10 give addressS117B1P1T2 through addressS117B11P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS117B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS117B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS117B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS117B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS117B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS117B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS117B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS117B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS117B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS117B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS117B11P1T2;
                    }
                }
                else if (CurrentPanleStyle == 118)
                {
                    // Style 118 has a branch for page index 0 alone, with twelve rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 11 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS118B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS118B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS118B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS118B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS118B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS118B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS118B7P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 7)
                            Addr = addressS118B8P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 8)
                            Addr = addressS118B9P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 9)
                            Addr = addressS118B10P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 10)
                            Addr = addressS118B11P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 11)
                            Addr = addressS118B12P1T2;
                    }
                }
                else if (CurrentPanleStyle == 119)
                {
                    // Style 119 has a branch for page index 0 alone, with six rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 5 give the B1 to B6 fields with P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS119B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS119B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS119B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS119B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS119B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS119B6P1T2;
                    }
                }
                else if (CurrentPanleStyle == 120)
                {
                    // Style 120 has a branch for page index 0 alone, with three rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 2 map in order.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS120B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS120B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS120B3P1T2;
                    }
                }
                else if (CurrentPanleStyle == 121)
                {
                    // Style 121 has a branch for page index 0 alone, with five rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 4 map in order.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS121B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS121B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS121B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS121B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS121B5P1T2;
                    }
                }
                else if (CurrentPanleStyle == 206)
                {
                    // The ladder jumps from style 121 to style 206, so styles 122 to 205 have no
                    // rung and store nothing. Style 206 has four page branches, mapping seven,
                    // seven, four and seven rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS206B1P1T2 through addressS206B7P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS206B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS206B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS206B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS206B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS206B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS206B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS206B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS206B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS206B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS206B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS206B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS206B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS206B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS206B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers only rows 0 to 3, the shortest of the four pages of
                        // style 206.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS206B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS206B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS206B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS206B4P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 6 with P4 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS206B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS206B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS206B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS206B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS206B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS206B6P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS206B7P4T2;
                    }
                }
                else if (CurrentPanleStyle == 207)
                {
                    // Style 207 has four page branches, mapping four, four, six and six rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 3 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS207B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS207B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS207B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS207B4P1T2;

                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 3.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS207B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS207B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS207B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS207B4P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 5 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS207B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS207B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS207B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS207B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS207B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS207B6P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 5 with P4 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS207B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS207B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS207B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS207B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS207B5P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS207B6P4T2;

                    }
                }
                else if (CurrentPanleStyle == 208)
                {
                    // Style 208 has four page branches, mapping seven, seven, seven and five rows.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 give addressS208B1P1T2 through addressS208B7P1T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS208B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS208B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS208B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS208B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS208B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS208B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS208B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS208B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS208B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS208B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS208B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS208B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS208B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS208B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS208B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS208B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS208B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS208B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS208B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS208B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS208B7P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 4 with P4 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS208B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS208B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS208B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS208B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS208B5P4T2;

                    }
                }
                else if (CurrentPanleStyle == 209)
                {
                    // Style 209 is the last rung and has the same page shape as style 208: seven,
                    // seven, seven and five rows. Any style number above 209 leaves the address at
                    // zero.
                    if (cbPage.SelectedIndex == 0)
                    {
                        // Rows 0 to 6 map in order on page index 0.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS209B1P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS209B2P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS209B3P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS209B4P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS209B5P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS209B6P1T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS209B7P1T2;
                    }
                    else if (cbPage.SelectedIndex == 1)
                    {
                        // Page index 1 covers rows 0 to 6.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS209B1P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS209B2P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS209B3P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS209B4P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS209B5P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS209B6P2T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS209B7P2T2;
                    }
                    else if (cbPage.SelectedIndex == 2)
                    {
                        // Page index 2 covers rows 0 to 6 with P3 fields.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS209B1P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS209B2P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS209B3P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS209B4P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS209B5P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 5)
                            Addr = addressS209B6P3T2;
                        else if (dgvLightKeys.CurrentRow.Index == 6)
                            Addr = addressS209B7P3T2;
                    }
                    else if (cbPage.SelectedIndex == 3)
                    {
                        // Page index 3 covers rows 0 to 4. Row 4 gives addressS209B5P4T2.
                        if (dgvLightKeys.CurrentRow.Index == 0)
                            Addr = addressS209B1P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 1)
                            Addr = addressS209B2P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 2)
                            Addr = addressS209B3P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 3)
                            Addr = addressS209B4P4T2;
                        else if (dgvLightKeys.CurrentRow.Index == 4)
                            Addr = addressS209B5P4T2;

                    }
                }
                #endregion  ALL KEYS
                // ImageToBytes receives the same Image object that the box now displays. Its
                // result is tested below together with Addr, so a null byte array skips storage in
                // the same way an unmatched address does.
                byte[] aa = ImageToBytes(p_picNew);
                // Addr stays 0 when no style, page or row matches. Nothing is stored then,
                // although the picture box already shows the new image.
                if (aa != null && Addr != 0)
                {
                    // Removes any earlier image stored under the same address, so each address
                    // keeps only one entry. Only the first match is removed.
                    for (int j = 0; j < ListPicData.Count; j++)
                    {
                        // This scan reads the first four bytes of every entry, so every entry in
                        // the list must be at least four bytes long. Entries built below meet this
                        // because each starts with a four-byte prefix.
                        byte[] bbb = ListPicData[j];
                        // Reads the first four bytes as a big-endian address. For example, bytes
                        // 00 01 02 03 give 66051.
                        long Addrbbb = bbb[0] * 256 * 256 * 256 + bbb[1] * 256 * 256 + bbb[2] * 256 + bbb[3];
                        // Only the prefix is compared and the image bytes play no part, so a new
                        // picture for the same key replaces the old one even when the two pictures
                        // are identical.
                        if (Addr == Addrbbb)
                        {
                            // RemoveAt shifts every later entry down by one index, so carrying on
                            // with the loop would skip the entry after this one. The break that
                            // follows ends the scan before that can happen.
                            ListPicData.RemoveAt(j); ;
                            break;
                        }
                    }

                    // The new entry is four bytes longer than the image data. For a 1000-byte
                    // image it is 1004 bytes, with indexes 0 to 3 kept for the address.
                    byte[] bb = new byte[aa.Length + 4];
                    // The image bytes are copied starting at offset 4. For a 1000-byte image they
                    // fill indexes 4 to 1003, so the address bytes written next do not overlap
                    // them.
                    Array.Copy(aa, 0, bb, 4, aa.Length);
                    // The address is padded to eight hex digits so the four two-character slices
                    // each give one byte. For example, 0x1A2B becomes "00001A2B", stored as 00 00
                    // 1A 2B.
                    string addr = Addr.ToString("X2");
                    // X2 sets a minimum of two hex digits, not a maximum. An address of 5 becomes
                    // 05, and after padding 00000005, which gives the bytes 00 00 00 05.
                    addr = GlobalClass.AddLeftZero(addr, 8);
                    // The slices are taken most significant first, in the same order the scan
                    // above reads them back, so a later icon for the same address finds and
                    // replaces this entry.
                    bb[0] = System.Convert.ToByte(addr.Substring(0, 2), 16);
                    bb[1] = System.Convert.ToByte(addr.Substring(2, 2), 16);
                    bb[2] = System.Convert.ToByte(addr.Substring(4, 2), 16);
                    bb[3] = System.Convert.ToByte(addr.Substring(6, 2), 16);
                    // The entry is appended at the end of the list, so after a replacement the
                    // edited key moves from its old position to the last slot.
                    ListPicData.Add(bb);

                }
                
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output, and the user sees no message.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }



    }
}
