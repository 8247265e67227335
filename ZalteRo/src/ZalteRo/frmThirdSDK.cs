/*
 * A fixed-size dialog that reads one device's work mode (0 to 255) and four-byte IP address
 * through AndriodSDK, and writes edited values back to it. The constructor looks the device up in
 * CsConst.myOnlineRJ45 by subnet and device ID and builds the name used both as the window title
 * and as the argument to each SDK call. A read runs once when the form is first shown and again on
 * Read. Save copies the controls into oSDK's fields before uploading, so those fields are the
 * buffer that both paths share. Errors from either call are shown in a message box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 安卓接口模块(AndriodSDKDeviceTypeList)：工作模式和地址，读(0xE508)写(0xE506)见 AndriodSDK
    /// </summary>
    public class frmThirdSDK : Form
    {
        private AndriodSDK oSDK = new AndriodSDK();
        private string strDevName = "";
        private string strIP = "";

        private NumericUpDown numMode = new NumericUpDown();
        private TextBox txtAddress = new TextBox();
        private Button btnRead = new Button();
        private Button btnSave = new Button();

        public frmThirdSDK(byte SubNetID, byte DevID, string strIP)
        {
            this.strIP = strIP;
            DevOnLine dev = CsConst.myOnlineRJ45 == null ? null : CsConst.myOnlineRJ45.FirstOrDefault(p => p.bytSub == SubNetID && p.bytDev == DevID);
            // With no matching device the remark is empty, so subnet 1 and device 12 give the name
            // "1-12\"; with remark "Kitchen" they give "1-12\Kitchen".
            string strRemark = (dev == null || dev.DevName == null) ? "" : dev.Remark;
            strDevName = SubNetID.ToString() + "-" + DevID.ToString() + "\\" + strRemark;
            oSDK.DeviceName = strDevName;
            oSDK.DevicestrIP = strIP;
            // The device type is passed on only when the device was found; otherwise oSDK keeps
            // its own default.
            if (dev != null) oSDK.intDeviceType = dev.DeviceType;
            InitializeComponent();
            this.Text = strDevName;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lbMode = new Label();
            lbMode.Text = "Mode:";
            lbMode.Location = new Point(12, 18);
            lbMode.Size = new Size(80, 20);
            numMode.Minimum = 0;
            numMode.Maximum = 255;
            numMode.Location = new Point(100, 15);
            numMode.Size = new Size(160, 20);
            Label lbAddress = new Label();
            lbAddress.Text = "IP:";
            lbAddress.Location = new Point(12, 50);
            lbAddress.Size = new Size(80, 20);
            txtAddress.Location = new Point(100, 47);
            txtAddress.Size = new Size(160, 20);
            btnRead.Text = "Read";
            btnRead.Location = new Point(100, 85);
            btnRead.Size = new Size(75, 25);
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Text = "Save";
            btnSave.Location = new Point(185, 85);
            btnSave.Size = new Size(75, 25);
            btnSave.Click += new EventHandler(btnSave_Click);
            this.Controls.AddRange(new Control[] { lbMode, numMode, lbAddress, txtAddress, btnRead, btnSave });
            this.ClientSize = new Size(280, 125);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(frmThirdSDK_Shown);
            this.ResumeLayout(false);
        }

        private void frmThirdSDK_Shown(object sender, EventArgs e)
        {
            ReadFromDevice();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadFromDevice();
        }

        private void ReadFromDevice()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                oSDK.DownLoadInformationFrmDevice(strDevName, strIP);
                numMode.Value = oSDK.bWorkMode;
                txtAddress.Text = string.Join(".", oSDK.sIpAddresses.Select(b => b.ToString()).ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This line is reached after a failure too, because the catch above swallows the
            // exception.
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                oSDK.bWorkMode = Convert.ToByte(numMode.Value);
                // Fewer than four dot-separated parts, a non-number or a value over 255 makes the
                // loop below throw, so nothing is uploaded and the message box shows the error.
                // Parts after the fourth are ignored.
                string[] parts = txtAddress.Text.Split('.');
                byte[] bytIP = new byte[4];
                for (int i = 0; i < 4; i++) bytIP[i] = byte.Parse(parts[i]);
                oSDK.sIpAddresses = bytIP;
                oSDK.UploaDeviceFromBufferToDevice(strDevName, strIP);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
