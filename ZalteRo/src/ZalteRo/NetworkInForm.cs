/*
 * A small WinForms panel that shows a device's IP, gateway, mask and MAC as text and writes edits
 * back to the device. The constructor used decides where the values come from. An online bus
 * device is read at once. An offline one shows only the saved IP. A searched device is filled from
 * its DevOnLine record, and a gateway from its stored objects. Saving first lets
 * SaveGatewayNetworkInfo handle the write and falls back to the bus write when the panel is not
 * for a gateway.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 网络信息面板：显示并修改设备的 IP、网关、子网掩码和 IP MAC。
    /// 总线设备用 0xF037 读、0xF039 写；IP 网关用网关的 gateway/edit 主题写。
    /// </summary>
    public partial class NetworkInForm : UserControl
    {
        private byte SubNetID;
        private byte DevID;
        private int DeviceType;
        /// <summary>
        /// Empty by default, and only the DevOnLine constructor sets it. A successful save moves it
        /// to the new IP, so later reads and writes follow the device.
        /// </summary>
        private string strDeviceIP = "";        // 发送时的目标地址
        private bool isOffline = false;         // 离线配置：不读写设备
        private DevOnLine myDev = null;         // IP 模块搜索列表里的设备，保存后写回
        /// <summary>
        /// Sent back in bytes 14-15 of the write. It stays 6000 unless the searched device reports
        /// a non-zero port or a read returns one.
        /// </summary>
        private int iPort = 6000;
        /// <summary>
        /// Decides whether the write frame is 16 or 20 bytes. It is set from the read reply, or
        /// from whether the searched device has a mask.
        /// </summary>
        private bool isHasMask = false;

        private TextBox txtIP = new TextBox();
        private TextBox txtRouter = new TextBox();
        private TextBox txtMask = new TextBox();
        private TextBox txtMac = new TextBox();
        private Button btnRead = new Button();
        private Button btnSave = new Button();

        /// <summary>
        /// 设备当前的 IP 地址
        /// </summary>
        public string strIP
        {
            get { return txtIP.Text; }
        }

        /// <summary>
        /// 在线的总线设备：建立时读一次网络信息
        /// </summary>
        public NetworkInForm(byte SubNetID, byte DevID, int DeviceType)
        {
            this.SubNetID = SubNetID;
            this.DevID = DevID;
            this.DeviceType = DeviceType;
            InitializeComponent();
            // If the read fails, the text boxes stay empty.
            ReadNetworkInfo();
        }

        /// <summary>
        /// 离线配置：只显示项目里保存的地址
        /// </summary>
        public NetworkInForm(byte SubNetID, byte DevID, int DeviceType, bool isOffline, string strIP)
        {
            this.SubNetID = SubNetID;
            this.DevID = DevID;
            this.DeviceType = DeviceType;
            this.isOffline = isOffline;
            InitializeComponent();
            // No read happens here, and the save path also returns without sending while isOffline
            // is true.
            txtIP.Text = strIP;
        }

        /// <summary>
        /// IP 模块搜索到的设备
        /// </summary>
        public NetworkInForm(DevOnLine dev)
        {
            myDev = dev;
            SubNetID = dev.bytSub;
            DevID = dev.bytDev;
            DeviceType = dev.DeviceType;
            strDeviceIP = dev.strIP;
            // A port of 0 from the search keeps the default of 6000.
            if (dev.Port != 0) iPort = dev.Port;
            InitializeComponent();
            txtIP.Text = dev.strIP;
            txtRouter.Text = dev.routerIP;
            txtMask.Text = dev.strSubnetIP;
            txtMac.Text = dev.IPMAC;
            // An empty mask from the search means the write frame leaves out mask bytes 16-19.
            isHasMask = !string.IsNullOrEmpty(dev.strSubnetIP);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.Size = new Size(280, 200);
            string[] sLabel = { "IP:", "Gateway:", "Mask:", "MAC:" };
            TextBox[] txts = { txtIP, txtRouter, txtMask, txtMac };
            for (int i = 0; i < txts.Length; i++)
            {
                Label lb = new Label();
                lb.Text = sLabel[i];
                lb.Location = new Point(10, 15 + i * 32);
                lb.Size = new Size(70, 20);
                txts[i].Location = new Point(85, 12 + i * 32);
                txts[i].Size = new Size(170, 20);
                this.Controls.Add(lb);
                this.Controls.Add(txts[i]);
            }
            btnRead.Text = "Read";
            btnRead.Location = new Point(85, 145);
            btnRead.Size = new Size(80, 25);
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Text = "Save";
            btnSave.Location = new Point(175, 145);
            btnSave.Size = new Size(80, 25);
            btnSave.Click += new EventHandler(btnSave_Click);
            this.Controls.Add(btnRead);
            this.Controls.Add(btnSave);
            this.ResumeLayout(false);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReadNetworkInfo();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool isGateway = false;
                // For a gateway panel this call sends the save and sets isGateway. Otherwise
                // isGateway stays false and the bus write runs.
                SaveGatewayNetworkInfo(ref isGateway);
                if (!isGateway) SaveNetworkInfo();
            }
            catch (Exception ex)
            {
                // Parse errors thrown by the save land here and are shown as a message box.
                // Examples are the wrong number of dot-separated parts, a value above 255, or a
                // non-hex MAC digit.
                MessageBox.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 读网络信息(0xF037)：回复中 IP 在 25-28，网关 29-32，IP MAC 33-38，端口 39-40，
        /// 长度(16)不小于 31 时子网掩码在 41-44
        /// </summary>
        private bool ReadNetworkInfo()
        {
            if (isOffline || CsConst.mySends == null) return false;
            if (!CsConst.mySends.AddBufToSndList(null, 0xF037, SubNetID, DevID, false, true, true, false, strDeviceIP)) return false;
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            // IP and gateway are shown as decimal dotted quads. The MAC is shown as six two-digit
            // hex values joined with dots, the same form SaveNetworkInfo parses back in base 16.
            txtIP.Text = buf[25] + "." + buf[26] + "." + buf[27] + "." + buf[28];
            txtRouter.Text = buf[29] + "." + buf[30] + "." + buf[31] + "." + buf[32];
            txtMac.Text = buf[33].ToString("X2") + "." + buf[34].ToString("X2") + "." + buf[35].ToString("X2") + "." +
                          buf[36].ToString("X2") + "." + buf[37].ToString("X2") + "." + buf[38].ToString("X2");
            // The port comes from two bytes, high byte first: 23, 112 gives 23*256+112 = 6000.
            iPort = buf[39] * 256 + buf[40];
            isHasMask = buf[16] >= 31;
            if (isHasMask) txtMask.Text = buf[41] + "." + buf[42] + "." + buf[43] + "." + buf[44];
            return true;
        }

        /// <summary>
        /// 写网络信息(0xF039)：IP 0-3，网关 4-7，IP MAC 8-13，端口 14-15，有掩码时掩码 16-19
        /// </summary>
        private bool SaveNetworkInfo()
        {
            if (isOffline || CsConst.mySends == null) return false;
            byte[] senddata = new byte[isHasMask ? 20 : 16];
            for (int i = 0; i < 4; i++) senddata[i] = byte.Parse(txtIP.Text.Split('.')[i]);
            for (int i = 0; i < 4; i++) senddata[4 + i] = byte.Parse(txtRouter.Text.Split('.')[i]);
            for (int i = 0; i < 6; i++) senddata[8 + i] = Convert.ToByte(txtMac.Text.Split('.')[i], 16);
            senddata[14] = Convert.ToByte(iPort / 256);
            senddata[15] = Convert.ToByte(iPort % 256);
            if (isHasMask)
                for (int i = 0; i < 4; i++) senddata[16 + i] = byte.Parse(txtMask.Text.Split('.')[i]);
            // The DevOnLine record and strDeviceIP are updated only after the device accepts the
            // frame, so a failed write changes neither.
            if (!CsConst.mySends.AddBufToSndList(senddata, 0xF039, SubNetID, DevID, false, true, true, false, strDeviceIP)) return false;
            if (myDev != null)
            {
                myDev.strIP = txtIP.Text;
                myDev.routerIP = txtRouter.Text;
                myDev.strSubnetIP = txtMask.Text;
                myDev.IPMAC = txtMac.Text;
            }
            strDeviceIP = txtIP.Text;
            return true;
        }

        /// <summary>
        /// IP 网关的保存(NetworkInForm.Gateway.cs)；是网关时 isGateway 为 true
        /// </summary>
        partial void SaveGatewayNetworkInfo(ref bool isGateway);
    }
}
