/*
 * A label tile in a row of sibling tiles that acts as a single-choice selector. A click whitens
 * every sibling tile, highlights this one and raises UserControlClick, so the host can read
 * ItemIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 全局场景窗口里选设备种类的一项(调光、继电器、DMX ...)：点一下选中(高亮)并报给窗口，窗口按 ItemIndex 列出这一种的在线设备。
    /// </summary>
    public class UserZoneItem : UserControl
    {
        public event EventHandler UserControlClick;
        public int ItemIndex;
        private Label lbName = new Label();

        public UserZoneItem(int intItemIndex, string strName)
        {
            ItemIndex = intItemIndex;
            Width = 100;
            Height = 26;
            BackColor = Color.White;
            lbName.Dock = DockStyle.Fill;
            lbName.TextAlign = ContentAlignment.MiddleCenter;
            lbName.Text = strName;
            // Only the label's Click is wired, but the label fills the whole tile, so any click on
            // the tile reaches this handler.
            lbName.Click += lbName_Click;
            Controls.Add(lbName);
        }

        private void lbName_Click(object sender, EventArgs e)
        {
            // With no parent, no siblings are reset and only this tile's colour changes.
            if (Parent != null)
                foreach (Control oItem in Parent.Controls)
                    if (oItem is UserZoneItem) oItem.BackColor = Color.White;
            BackColor = SystemColors.Highlight;
            if (UserControlClick != null) UserControlClick(this, EventArgs.Empty);
        }
    }
}
