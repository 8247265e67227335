using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One group entry in the offline device list (FrmEcexlEditor): the control type (or device
    /// type) name and how many entries it holds; a click selects it and raises ItemClickEvent.
    /// </summary>
    public partial class userTypeName : UserControl
    {
        public delegate void MouseEventHandler(object sender, EventArgs e);
        public event MouseEventHandler ItemClickEvent;

        public int EnumValue = -1;
        public Boolean isClicked = false;

        public userTypeName()
        {
            InitializeComponent();
        }

        public void setGoldenrodYellowColor()
        {
            this.BackColor = Color.LightBlue;
        }
        public void setYellowColor()
        {
            this.BackColor = System.Drawing.SystemColors.Highlight;
        }
        public void setNormalColor()
        {
            this.BackColor = Color.White;
        }

        private void Item_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!isClicked)
                setGoldenrodYellowColor();
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            if (!isClicked)
                setNormalColor();
        }

        private void Item_Click(object sender, EventArgs e)
        {
            if (ItemClickEvent != null)
                ItemClickEvent(this, new EventArgs());
        }
    }
}
