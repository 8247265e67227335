/*
 * Edits a list of devices in a grid and a detail panel, then posts the list as JSON to the address
 * that NetworkInForm reports. The constructor takes the subnet and device IDs from the name of the
 * Hilink passed in, and frmHilink_Shown uses them to build the NetworkInForm panel. Each Add new
 * click appends a grid row and a DeviceItem together, so the row numbered N edits objects[N-1].
 * Grid edits, row clicks, the MAC box and the service button all act on DeviceTemp, and
 * btnDownload_Click serializes the whole HilinkTemp.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmHilink : Form
    {
        /// <summary>
        /// The device type handed to NetworkInForm when the form is shown.
        /// </summary>
        int mywdDeviceType;
        private int _myintDIndex = -1;
        public int myintDIndex
        {
            get { return _myintDIndex; }
            set { _myintDIndex = value; }
        }

        /// <summary>
        /// Parsed from the device name in the constructor and passed to NetworkInForm.
        /// </summary>
        private byte SubNetID;
        private byte DevID;
        private string mystrName;
        /// <summary>
        /// Counts the rows added by btnAddDeviceType_Click; no other code adds rows, so it is also
        /// the index of the next row.
        /// </summary>
        int idgvDevicesRow = 0;
        /// <summary>
        /// Replaced by the constructor's argument; its DevicestrIP supplies the upload address.
        /// </summary>
        Hilink myHilink = new Hilink();
        /// <summary>
        /// The document that btnDownload_Click serializes; its device list grows by one item for
        /// each added row.
        /// </summary>
        Hilink.HilinkJson HilinkTemp = new Hilink.HilinkJson();
        /// <summary>
        /// The device that grid edits, the MAC box and the service button write to: the one last
        /// added, clicked or edited in the grid.
        /// </summary>
        Hilink.DeviceItem DeviceTemp = new Hilink.DeviceItem();
        Hilink.DeviceServiceItem ServiceItemTemp = new Hilink.DeviceServiceItem();
        /// <summary>
        /// Static, so every open frmHilink reads the NetworkInForm created by the form shown most
        /// recently.
        /// </summary>
        static NetworkInForm networkinfo;

        public frmHilink(Hilink tempHilink)
        {
            this.InitializeComponent();
            myHilink = tempHilink;
            mystrName = tempHilink.DeviceName;
            mywdDeviceType = tempHilink.DeviceType;
            this.myintDIndex = tempHilink.DIndex;
            // The text before the first backslash must read "subnet-device"; for "1-12\Gateway"
            // this gives SubNetID 1 and DevID 12. Convert.ToByte throws for a part that is not a
            // number from 0 to 255.
            string[] nameParts = mystrName.Split('\\');
            string[] idParts = nameParts[0].ToString().Split('-');
            this.SubNetID = Convert.ToByte(idParts[0]);
            this.DevID = Convert.ToByte(idParts[1]);
            this.Text = this.mystrName;
            HilinkTemp.devices = new Hilink.Devices();
            // Matches the default text of the project name box.
            HilinkTemp.devices.name = "hilink_knx";
            HilinkTemp.devices.objects = new List<Hilink.DeviceItem>();
        }

        private void btnAddDeviceType_Click(object sender, EventArgs e)
        {
            //验证
            if (dgvDevices.Rows.Count > 0)
            {
                // The last row needs both ID cells filled before another row is added; because
                // Rows.Count > 0, at least one row exists and idgvDevicesRow - 1 is its index.
                if (dgvDevices.Rows[idgvDevicesRow - 1].Cells[2].Value == null || dgvDevices.Rows[idgvDevicesRow - 1].Cells[2].Value.ToString() == "" ||
                    dgvDevices.Rows[idgvDevicesRow - 1].Cells[3].Value == null || dgvDevices.Rows[idgvDevicesRow - 1].Cells[3].Value.ToString() == "")
                {
                    MessageBox.Show("请完善子网ID 设备ID");
                    return;
                }
            }
            dgvDevices.Rows.Add();

            // Numbers rows from 1. Setting this cell raises CellValueChanged for column 0, which
            // that handler ignores, so it does no harm that the device is appended only
            // afterwards.
            dgvDevices.Rows[idgvDevicesRow].Cells[0].Value = idgvDevicesRow + 1;
            idgvDevicesRow++;
            DeviceTemp = new Hilink.DeviceItem();
            // The module's address, read by networkinfo in frmHilink_Shown.
            DeviceTemp.remote_address = networkinfo.strIP;
            // Appending in row order keeps each row's No. one more than its device's index.
            HilinkTemp.devices.objects.Add(DeviceTemp);
        }

        private void btnAddDeviceService_Click(object sender, EventArgs e)
        {
            // Docking Top at child index 0 puts each new control below the ones already in the
            // panel.
            ServiceDeviceUc uc = new ServiceDeviceUc(DeviceTemp);
            uc.Dock = DockStyle.Top;
            this.pFill.Controls.Add(uc);
            this.pFill.Controls.SetChildIndex(uc, 0);
        }

        private void frmHilink_Shown(object sender, EventArgs e)
        {
            // Clears the network panel before a new NetworkInForm is built.
            this.pnlNet.Controls.Clear();
            networkinfo = new NetworkInForm(SubNetID,DevID, this.mywdDeviceType);
            pnlNet.Controls.Add(networkinfo);
            networkinfo.Dock = DockStyle.Top;
            networkinfo.BringToFront();
            // Read once here; the upload URL uses this copy, while new rows read networkinfo.strIP
            // at the moment of the click.
            myHilink.DevicestrIP = networkinfo.strIP;
            ipAddressNew1.UserControlText = networkinfo.strIP;
        }

        /// <summary>
        /// Edits are written to the edited row's device, which becomes DeviceTemp; the row's No.
        /// is its device's place in devices.objects.
        /// </summary>
        private void dgvDevices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 holds the row number, so the device list is looked up only for edits in
            // columns 1 to 3.
            if (e.ColumnIndex > 0) DeviceTemp = HilinkTemp.devices.objects[Convert.ToInt32(dgvDevices.Rows[e.RowIndex].Cells[0].Value) - 1];
            if (e.ColumnIndex == 1)
            {
                DeviceTemp.name = dgvDevices.Rows[e.RowIndex].Cells[1].Value.ToString();
                tbDeviceName.Text = DeviceTemp.name;
            }
            if (e.ColumnIndex == 2)
            {
                // A null cell gives 0. Values over 255 are clamped and written back, so 300
                // becomes 255; that write raises this handler again, which sees 255 and stops. The
                // three-digit input limit keeps every value within Int16.
                int iSubNetID = Convert.ToInt16(dgvDevices.Rows[e.RowIndex].Cells[2].Value);
                if (iSubNetID > 255)
                {
                    iSubNetID = 255;
                    dgvDevices.Rows[e.RowIndex].Cells[2].Value = iSubNetID;
                }
                DeviceTemp.subnet = iSubNetID;
                tbSubID.Text = DeviceTemp.subnet.ToString();
            }
            if (e.ColumnIndex == 3)
            {
                // Same clamping as the subnet column.
                int iDeviceID = Convert.ToInt16(dgvDevices.Rows[e.RowIndex].Cells[3].Value);

                if (iDeviceID > 255)
                {
                    iDeviceID = 255;
                    dgvDevices.Rows[e.RowIndex].Cells[3].Value = iDeviceID;
                }
                DeviceTemp.devid = iDeviceID;
                tbDevID.Text = DeviceTemp.devid.ToString();
            }
        }

        private void dgvDevices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives index -1.
            if (e.RowIndex < 0) return;
            // Finds the device by name, subnet and device ID; with duplicates the first match
            // wins, and with none the detail fields stay as they were. Empty cells count as a
            // new device's unset name and IDs ("" and 0), so a row clicked before it is filled
            // in finds the device added with it.
            DeviceTemp = HilinkTemp.devices.objects.Where(p => (p.name ?? "") == Convert.ToString(dgvDevices.Rows[e.RowIndex].Cells[1].Value)
             && p.subnet == Convert.ToInt16(dgvDevices.Rows[e.RowIndex].Cells[2].Value)
             && p.devid == Convert.ToInt16(dgvDevices.Rows[e.RowIndex].Cells[3].Value)).FirstOrDefault();
            if (DeviceTemp != null)
            {
                tbDeviceName.Text = DeviceTemp.name;
                ipAddressNew1.Text = DeviceTemp.remote_address;
                tbMACMask.Text = DeviceTemp.mac ?? "";
                tbSubID.Text = DeviceTemp.subnet.ToString();
                tbDevID.Text = DeviceTemp.devid.ToString();
                // Removes the service controls of the previously shown device, also when this
                // one has no service list yet, before this one's list is rebuilt.
                RENVETOSysPF.DisposePanel(pFill);
                // A device without a service list gets an empty one and shows no service controls.
                if (DeviceTemp.deviceService == null)
                {
                    DeviceTemp.deviceService = new List<Hilink.DeviceServiceItem>();
                }
                else
                {
                    for (int i = 0; i < DeviceTemp.deviceService.Count; i++)
                    {
                        // Adds one control per service in list order, stacked top to bottom as in
                        // btnAddDeviceService_Click.
                        ServiceDeviceUc uc = new ServiceDeviceUc(DeviceTemp, DeviceTemp.deviceService[i]);
                        uc.Dock = DockStyle.Top;
                        this.pFill.Controls.Add(uc);
                        this.pFill.Controls.SetChildIndex(uc, 0);
                    }
                }
            }
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            // Keeps the project name in the JSON equal to the text in the box.
            HilinkTemp.devices.name = textBox6.Text;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            string myhJson = ObjectToJson(HilinkTemp);
            string myHURL = string.Format("http://{0}:8000/updown_hilink_config", myHilink.DevicestrIP);
            string myRecMoth = HTTPTransfer.PostMoths(myHURL, myhJson);
        }
        //实体类对象转Json
        public string ObjectToJson(Object obj)
        {
            // Uses Json.NET's default settings, so null members are written as null.
            String jsonstr = JsonConvert.SerializeObject(obj);
            return jsonstr;
        }

        private void tbMACMask_TextChanged(object sender, EventArgs e)
        {
            // Writes to whichever device DeviceTemp holds. Before the first row is added, that
            // device is not in devices.objects, so its MAC is not uploaded. CellClick's assignment
            // to this box also comes back here and writes to the same device.
            DeviceTemp.mac = tbMACMask.Text;
        }

        private void ipAddressNew1_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Attached only to the grid's editing box for the subnet and device ID columns; setting
        /// Handled drops the key.
        /// </summary>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许数字和退格
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void dgvDevices_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                // The grid reuses one editing TextBox across cells, so the handler is removed
                // first. Otherwise the remark column would stay digits-only after a subnet edit,
                // and a handler would be added again on every edit.
                tb.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
                if (dgvDevices.CurrentCell.ColumnIndex == this.clsub.Index || dgvDevices.CurrentCell.ColumnIndex == this.cldev.Index)
                {
                    tb.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
                }
            }
        }
    }
}
