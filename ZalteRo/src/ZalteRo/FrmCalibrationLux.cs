/*
 * Builds a small form in code. Once the form is shown, it reads a two-byte lux value from the
 * device and fills the label and the number box. On Save it sends the edited value with the
 * command number two above the read command. The subnet and device bytes come from the name passed
 * in, so that name must start with "subnet-device" before any backslash.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 照度校准(12合1窗体的校准按钮在输入维护密码后打开，defined nowhere，按调用写)：打开时用读命令 intCommand 读设备现在的照度
    /// (回复的第 1、2 字节，高位在前，同传感器的照度值)，输入实测照度后用写命令 intCommand + 2 写入(两字节，高位在前)；
    /// 数据的样子哪里都没有给出，按程序的读 X、写 X+2 取
    /// </summary>
    public class FrmCalibrationLux : Form
    {
        private string myDevName = null;
        private int mywdDevicerType = 0;
        private int myCommand = 0;
        private string myDevicestrIP = "";
        private byte SubNetID = 0;
        private byte DeviceID = 0;
        private Label lbCurrent = new Label();
        private NumericUpDown numLux = new NumericUpDown();
        private Button btnSave = new Button();

        public FrmCalibrationLux(string strName, int intDeviceType, int intCommand, string strIP)
        {
            myDevName = strName;
            mywdDevicerType = intDeviceType;
            myCommand = intCommand;
            myDevicestrIP = strIP;
            // Example: "1-12\Room" gives subnet 1 and device 12. A name without '-', or with a
            // part above 255, throws here.
            string strSubNetDevID = strName.Split('\\')[0];
            SubNetID = Convert.ToByte(strSubNetDevID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubNetDevID.Split('-')[1]);
            this.Name = "FrmCalibrationLux";
            this.Text = strName;
            this.ClientSize = new Size(260, 80);
            this.StartPosition = FormStartPosition.CenterParent;
            lbCurrent.Location = new Point(10, 10);
            lbCurrent.Size = new Size(240, 20);
            numLux.Name = "numLux";
            numLux.Location = new Point(10, 40);
            // The limit equals the largest two-byte value, so the high/low split on Save always
            // fits in two bytes.
            numLux.Maximum = 65535;
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Location = new Point(175, 38);
            btnSave.Click += btnSave_Click;
            this.Controls.Add(lbCurrent);
            this.Controls.Add(numLux);
            this.Controls.Add(btnSave);
            this.Shown += FrmCalibrationLux_Shown;
        }

        private void FrmCalibrationLux_Shown(object sender, EventArgs e)
        {
            byte[] myb = null;
            if (HDLUDP.AddBufToSndList(ref myb, myCommand, SubNetID, DeviceID, false, true, false, myDevicestrIP, null))
            {
                // Reply bytes 26 and 27 hold the high byte, then the low byte: 0x01, 0x2C gives
                // 300. If the read fails, the label stays empty and the box stays at zero.
                int intLux = myb[26] * 256 + myb[27];
                lbCurrent.Text = "Lux: " + intLux.ToString();
                numLux.Value = intLux;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int intLux = Convert.ToInt32(numLux.Value);
            // Example: 300 becomes {1, 44}. The form closes only when the send succeeds.
            byte[] myb = { (byte)(intLux / 256), (byte)(intLux % 256) };
            if (HDLUDP.AddBufToSndList(ref myb, myCommand + 2, SubNetID, DeviceID, false, true, false, myDevicestrIP, null))
                Close();
        }
    }
}
