/*
 * Binds one link-page slot to a page number. SetItem builds the choices from the eight page-enable
 * flags and reselects the stored page. The change handler parses the chosen text back into
 * arayLinkPage and sets the save flag. The CommonBasicInfo passed in is shared and not copied, so
 * the enable flags SetItem reads are whatever the owner has set by the time it is called.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 基本信息控件(UserBasicControl)里的一个链接页位：位号 PageIndex，链到哪一页(列表 "NONE" 和使能的页 1-8，
    /// CommonBasicInfo.bitPage1..8)，存在 CommonBasicInfo.arayLinkPage[位号]，0 为 NONE；改了置 isSaveLinkPage。
    /// 页的使能改了以后 SetItem 重排列表。
    /// </summary>
    public class UserSwitchPage : UserControl
    {
        private int PageIndex;
        private int DeviceType;
        private CommonBasicInfo CommonBasicInfoTmp;
        private Label lbIndex = new Label();
        private ComboBox cbPage = new ComboBox();
        /// <summary>
        /// Set during SetItem so that clearing and refilling the list does not write back into
        /// arayLinkPage.
        /// </summary>
        private bool isSetValue = false;

        public UserSwitchPage(int index, int devicetype, CommonBasicInfo temp)
        {
            PageIndex = index;
            DeviceType = devicetype;
            CommonBasicInfoTmp = temp;
            Width = 110;
            Height = 24;
            lbIndex.Text = index.ToString();
            lbIndex.SetBounds(0, 3, 25, 18);
            cbPage.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPage.SetBounds(28, 0, 80, 21);
            Controls.Add(lbIndex);
            Controls.Add(cbPage);
            SetItem();
            cbPage.SelectedIndexChanged += cbPage_SelectedIndexChanged;
        }

        /// <summary>
        /// 列表换成 "NONE" 和现在使能的页，再选上 arayLinkPage 里的页(页不再使能时不选)
        /// </summary>
        public void SetItem()
        {
            isSetValue = true;
            // Index i stands for page i+1, so with only pages 1 and 3 enabled the list becomes
            // NONE, 1, 3.
            bool[] arayEnable = { CommonBasicInfoTmp.bitPage1, CommonBasicInfoTmp.bitPage2, CommonBasicInfoTmp.bitPage3, CommonBasicInfoTmp.bitPage4,
                                  CommonBasicInfoTmp.bitPage5, CommonBasicInfoTmp.bitPage6, CommonBasicInfoTmp.bitPage7, CommonBasicInfoTmp.bitPage8 };
            cbPage.Items.Clear();
            cbPage.Items.Add("NONE");
            for (int i = 0; i < arayEnable.Length; i++)
                if (arayEnable[i]) cbPage.Items.Add((i + 1).ToString());
            byte bytPage = CommonBasicInfoTmp.arayLinkPage[PageIndex];
            // When the stored page is no longer listed, IndexOf gives -1 and the box is left
            // empty. For example, a stored 2 with page 2 disabled shows nothing, but arayLinkPage
            // still holds 2 until the user picks again.
            cbPage.SelectedIndex = bytPage == 0 ? 0 : cbPage.Items.IndexOf(bytPage.ToString());
            isSetValue = false;
        }

        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also skips the -1 index produced when a rebuild clears the selection.
            if (isSetValue || cbPage.SelectedIndex < 0) return;
            byte bytPage;
            // NONE fails to parse and is stored as 0, while an entry such as "3" is stored as 3.
            CommonBasicInfoTmp.arayLinkPage[PageIndex] = byte.TryParse(cbPage.Text, out bytPage) ? bytPage : (byte)0;
            CommonBasicInfoTmp.isSaveLinkPage = true;
        }
    }
}
