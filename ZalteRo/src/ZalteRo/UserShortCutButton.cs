/*
 * Binds one shortcut slot to a button number. The constructor fills the list from the caller's
 * strings and preselects the entry matching the stored byte. The change handler then writes the
 * parsed choice back into the shared CommonBasicInfo and raises its save flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 基本信息控件(UserBasicControl)里的一个快捷键位：位号 ShortCutIndex，选的是哪个按键
    /// (列表 "NONE" 和使能的按键号)，存在 CommonBasicInfo.arayShortCut[位号]，0 为 NONE；改了置 isSaveShortCut。
    /// </summary>
    public class UserShortCutButton : UserControl
    {
        private int ShortCutIndex;
        private CommonBasicInfo CommonBasicInfoTmp;
        private Label lbIndex = new Label();
        private ComboBox cbButton = new ComboBox();
        /// <summary>
        /// True only while the constructor picks the initial entry, so that pick is never taken as
        /// a user edit.
        /// </summary>
        private bool isSetValue = false;

        public UserShortCutButton(int index, List<string> listx, CommonBasicInfo temp)
        {
            ShortCutIndex = index;
            CommonBasicInfoTmp = temp;
            Width = 110;
            Height = 24;
            lbIndex.Text = index.ToString();
            lbIndex.SetBounds(0, 3, 25, 18);
            cbButton.DropDownStyle = ComboBoxStyle.DropDownList;
            cbButton.SetBounds(28, 0, 80, 21);
            cbButton.Items.AddRange(listx.ToArray());
            Controls.Add(lbIndex);
            Controls.Add(cbButton);

            isSetValue = true;
            byte bytButton = temp.arayShortCut[index];
            // A stored 0 picks item 0; any other byte picks the entry whose text is its decimal
            // string (5 finds "5"). If that entry is missing, IndexOf gives -1 and the range check
            // leaves nothing selected.
            int intItem = bytButton == 0 ? 0 : cbButton.Items.IndexOf(bytButton.ToString());
            if (intItem >= 0 && intItem < cbButton.Items.Count) cbButton.SelectedIndex = intItem;
            isSetValue = false;
            // The handler is attached only after the preselection, so loading the control never
            // writes arayShortCut or sets isSaveShortCut.
            cbButton.SelectedIndexChanged += cbButton_SelectedIndexChanged;
        }

        private void cbButton_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue || cbButton.SelectedIndex < 0) return;
            byte bytButton;
            // Text that does not parse as a byte, such as the NONE entry, is stored as 0.
            CommonBasicInfoTmp.arayShortCut[ShortCutIndex] = byte.TryParse(cbButton.Text, out bytButton) ? bytButton : (byte)0;
            CommonBasicInfoTmp.isSaveShortCut = true;
        }
    }
}
