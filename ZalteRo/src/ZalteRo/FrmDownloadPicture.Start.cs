/*
 * The form's constructor takes a subnet and device address from its name argument and places a
 * hidden two-choice drop-down inside the picture grid. Choosing an item copies its text into
 * column 3 of the current row. Loading calls SetAddress, then readPanleStyle with isRead set only
 * during that call.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        public FrmDownloadPicture(string strname, int devicetype, EnviroPanel colordlp)
        {
            this.InitializeComponent();
            this.TmpEnviro = colordlp;
            this.DeviceType = devicetype;
            // Only the segment before the first backslash is used, so "1-23\Panel" gives SubnetID
            // 1 and DeviceID 23. A missing dash, a non-numeric part or a value above 255 throws
            // here.
            string[] strArray = strname.Split(new char[] { '\\' });
            string str = strArray[0].ToString();
            this.SubnetID = Convert.ToByte(str.Split(new char[] { '-' })[0]);
            this.DeviceID = Convert.ToByte(str.Split(new char[] { '-' })[1]);
            this.cbEnable.Items.Clear();
            this.cbEnable.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01200", ""));
            this.cbEnable.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""));
            this.cbEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEnable.SelectedIndexChanged += new EventHandler(this.cbEnable_SelectedIndexChanged);
            this.dgvPic.Controls.Add(this.cbEnable);
            this.cbEnable.Visible = false;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void cbEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvPic.RowCount > 0)
                {
                    if (cbEnable.Visible)
                    {
                        // The empty catch swallows any failure here, such as having no current
                        // row.
                        dgvPic[3, dgvPic.CurrentRow.Index].Value = cbEnable.Text;
                    }
                }
            }
            catch
            {
            }
        }

        private void FrmDownloadPicture_Load(object sender, EventArgs e)
        {
            SetAddress();
            isRead = true;
            readPanleStyle();
            isRead = false;
        }
    }
}
