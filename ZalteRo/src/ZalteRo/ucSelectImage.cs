/*
 * Shows twelve icon images as 48x48 picture boxes named "1" to "12", and frames the box whose name
 * equals the sid's current icon. A click moves the frame to the clicked box and remembers its name
 * in sSelectedIcon. That name is written into the sid object only when OK is clicked, so closing
 * the control any other way leaves the icon unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 给灯光功能(sid)选图标：12 个图标(Resources.sbkLight1..12)，单击选中，"确定"后写入
    /// sidObject.icon("1".."12")。调用者把 btnSure.Click 接到关闭本窗口的处理上。
    /// </summary>
    public partial class ucSelectImage : UserControl
    {
        private GateWay.sidObject mySid;
        private GateWay myGateway;
        private string sSelectedIcon;

        public ucSelectImage(GateWay.sidObject tmpSid, GateWay tmpGateway)
        {
            InitializeComponent();
            mySid = tmpSid;
            myGateway = tmpGateway;
            // If the current icon matches none of "1" to "12", no box is framed until one is
            // clicked.
            sSelectedIcon = tmpSid.icon;
            Image[] images = { Properties.Resources.sbkLight1, Properties.Resources.sbkLight2, Properties.Resources.sbkLight3,
                Properties.Resources.sbkLight4, Properties.Resources.sbkLight5, Properties.Resources.sbkLight6,
                Properties.Resources.sbkLight7, Properties.Resources.sbkLight8, Properties.Resources.sbkLight9,
                Properties.Resources.sbkLight10, Properties.Resources.sbkLight11, Properties.Resources.sbkLight12 };
            for (int i = 0; i < images.Length; i++)
            {
                PictureBox pic = new PictureBox();
                // Names are 1-based, so the image at index 0 becomes icon "1".
                pic.Name = (i + 1).ToString();
                pic.Image = images[i];
                pic.SizeMode = PictureBoxSizeMode.Zoom;
                pic.Size = new Size(48, 48);
                pic.Margin = new Padding(4);
                pic.BorderStyle = pic.Name == sSelectedIcon ? BorderStyle.Fixed3D : BorderStyle.None;
                pic.Click += new EventHandler(pic_Click);
                flpImages.Controls.Add(pic);
            }
        }

        private void pic_Click(object sender, EventArgs e)
        {
            // The sender is always one of the picture boxes added in the constructor, so the cast
            // gives a box and its name is one of "1" to "12".
            sSelectedIcon = (sender as PictureBox).Name;
            foreach (Control c in flpImages.Controls)
                (c as PictureBox).BorderStyle = c.Name == sSelectedIcon ? BorderStyle.Fixed3D : BorderStyle.None;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // If the sid had no icon and nothing was clicked, the null check leaves it without
            // one.
            if (sSelectedIcon != null)
                mySid.icon = sSelectedIcon;
        }
    }
}
