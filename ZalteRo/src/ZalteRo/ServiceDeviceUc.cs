/*
 * Edits one service entry of a device in place: the constructor binds the control to a
 * DeviceServiceItem, creating one and appending it to the device's list when none is given. The
 * fields are filled from the item, and each change handler then writes straight back to it. The
 * delete button takes the item out of the device's list and removes and disposes the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 智能家居桥(frmHilink)里一个设备的一项服务：服务类型、大类、小类、通道数，改动直接写进服务项；
    /// 删除时从设备的服务列表里去掉
    /// </summary>
    public class ServiceDeviceUc : UserControl
    {
        private Hilink.DeviceItem myDevice;
        private Hilink.DeviceServiceItem myService;

        private TextBox tbServiceType = new TextBox();
        private NumericUpDown numMajor = new NumericUpDown();
        private NumericUpDown numMinor = new NumericUpDown();
        private NumericUpDown numChannels = new NumericUpDown();
        private Button btnDelete = new Button();

        /// <summary>
        /// 给设备新加一项服务
        /// </summary>
        public ServiceDeviceUc(Hilink.DeviceItem device)
            : this(device, null)
        {
        }

        /// <summary>
        /// 显示设备已有的一项服务(service 为 null 时新加一项)
        /// </summary>
        public ServiceDeviceUc(Hilink.DeviceItem device, Hilink.DeviceServiceItem service)
        {
            myDevice = device;
            // The list is created on first use so the Add below and the Remove in btnDelete_Click
            // always have a list to work on.
            if (myDevice.deviceService == null) myDevice.deviceService = new List<Hilink.DeviceServiceItem>();
            if (service == null)
            {
                // A new item is appended right away, so it stays in the device's list even if
                // nothing is typed; only the delete button takes it out again.
                service = new Hilink.DeviceServiceItem();
                myDevice.deviceService.Add(service);
            }
            myService = service;
            // InitializeComponent must run before the values are set, because it raises Maximum
            // from the default 100 to 65535; otherwise a stored 300 would be clamped to 100.
            InitializeComponent();
            tbServiceType.Text = myService.dev_service_type;
            // Values are clamped into Minimum..Maximum first because assigning an out-of-range
            // Value throws; a stored 70000 shows as 65535 but is not written back unless the field
            // is edited.
            numMajor.Value = Math.Max(numMajor.Minimum, Math.Min(numMajor.Maximum, myService.major_category));
            numMinor.Value = Math.Max(numMinor.Minimum, Math.Min(numMinor.Maximum, myService.minor_category));
            numChannels.Value = Math.Max(numChannels.Minimum, Math.Min(numChannels.Maximum, myService.channelNumbers));
            // Handlers are attached after the initial values so loading the fields does not write
            // to the item.
            tbServiceType.TextChanged += delegate { myService.dev_service_type = tbServiceType.Text; };
            numMajor.ValueChanged += delegate { myService.major_category = (int)numMajor.Value; };
            numMinor.ValueChanged += delegate { myService.minor_category = (int)numMinor.Value; };
            numChannels.ValueChanged += delegate { myService.channelNumbers = (int)numChannels.Value; };
        }

        /// <summary>
        /// Lays the row out left to right from x = 4: each label gets a 58-pixel slot, then its
        /// field plus an 8-pixel gap, so the fields start at 62, 248, 374 and 500, the delete
        /// button sits at 568, and the control is 598 wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] sLabel = { "Service", "Major", "Minor", "Channels" };
            Control[] ctrls = { tbServiceType, numMajor, numMinor, numChannels };
            int[] width = { 120, 60, 60, 60 };
            int x = 4;
            for (int i = 0; i < ctrls.Length; i++)
            {
                Label lb = new Label();
                lb.Text = sLabel[i];
                lb.AutoSize = true;
                lb.Location = new Point(x, 8);
                this.Controls.Add(lb);
                x += 58;
                ctrls[i].Location = new Point(x, 5);
                ctrls[i].Size = new Size(width[i], 20);
                this.Controls.Add(ctrls[i]);
                x += width[i] + 8;
            }
            numMajor.Maximum = numMinor.Maximum = numChannels.Maximum = 65535;
            btnDelete.Text = "X";
            btnDelete.Location = new Point(x, 4);
            btnDelete.Size = new Size(24, 22);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            this.Controls.Add(btnDelete);
            this.Size = new Size(x + 30, 30);
            this.ResumeLayout(false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            myDevice.deviceService.Remove(myService);
            if (this.Parent != null) this.Parent.Controls.Remove(this);
            this.Dispose();
        }
    }
}
