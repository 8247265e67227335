/*
 * Reads and writes one 12-in-1 sensor's settings and shows them in this form. The constructor
 * takes the subnet and device IDs from the device name. Showing the form or pressing Read calls
 * tslRead_Click(0), and Save calls tslRead_Click(1). In edit mode 1 that call queues a single task
 * for FrmDownloadShow; in any other mode a read just refreshes the display. ShowSensorInfo fills
 * the IR grid, the logic list and the delay box from mySensor, and mySelectedLNo keeps the chosen
 * logic block across reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 12合1传感器窗体(处理函数在 frm12In1.cs)：构造、读写(经 FrmDownloadShow，FrmDownloadShow.Sensor12In1.cs)和显示。
    /// 红外码表列出 1 到 txtTo 号红外码(行号即 IRCodes 的序号)，逻辑块从 cbLogic 选(成立/不成立目标)，txtDelay 是上电延时
    /// </summary>
    public partial class frm12in1 : Form
    {
        private Sensor_12In1 mySensor = null;
        private byte SubNetID = 0;
        private byte DeviceID = 0;
        private string myDevName = null;
        private int mintIDIndex = -1;
        private int mywdDevicerType = 0;
        private int mySelectedLNo = 1;
        private bool isRead = false;

        public frm12in1(Sensor_12In1 oSensor, string strName, int intDIndex, int intDeviceType)
        {
            mySensor = oSensor;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDevicerType = intDeviceType;
            // The name must start with "subnet-device\". For example, "1-25\Sensor" gives SubNetID
            // 1 and DeviceID 25. A name with no '-' or a non-byte part throws here.
            string strSubNetDevID = strName.Split('\\')[0];
            SubNetID = Convert.ToByte(strSubNetDevID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubNetDevID.Split('-')[1]);
            InitializeComponent();
        }

        private void frm12in1_Load(object sender, EventArgs e)
        {
            this.Text = myDevName;
        }

        private void frm12in1_Shown(object sender, EventArgs e)
        {
            tslRead_Click(0);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            tslRead_Click(0);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            tslRead_Click(1);
        }

        private void cbLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This holds a 1-based block number. It ignores -1, which appears when the list is
            // cleared, so the choice survives a reload.
            if (cbLogic.SelectedIndex >= 0) mySelectedLNo = cbLogic.SelectedIndex + 1;
        }

        /// <summary>
        /// 0 读，1 写改过的：任务是 子网、设备、类型高低位、页(1)、DIndex 高低位
        /// </summary>
        private void tslRead_Click(int intTag)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // The type and index are each split into high and low bytes. For example, type 300
                // becomes 1 and 44.
                byte[] oByte = { SubNetID, DeviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), 1,
                                 (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256) };
                CsConst.MyUPload2DownLists.Add(oByte);
                CsConst.MyUpload2Down = (byte)intTag;
                FrmDownloadShow oFrmDownloadShow = new FrmDownloadShow();
                // Only a read refreshes the display, and only once the dialog closes, after the
                // fetch has finished.
                if (intTag == 0) oFrmDownloadShow.FormClosing += (s, e) => ShowSensorInfo();
                oFrmDownloadShow.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            else if (intTag == 0) ShowSensorInfo();
        }

        /// <summary>
        /// 红外码(编号、备注、有效)、逻辑块名、延时
        /// </summary>
        private void ShowSensorInfo()
        {
            isRead = true;
            // The handler is detached while the rows are rebuilt, so the refill raises no
            // selection events. isRead marks the same window.
            dgvIR.SelectionChanged -= dgvIR_SelectionChanged;
            try
            {
                int intTo = 200;
                // An empty box means 200 codes. Take stops at the list length.
                if (txtTo.Text.Length > 0) intTo = Convert.ToInt32(HDLPF.IsNumStringMode(txtTo.Text, 1, 200));
                dgvIR.Rows.Clear();
                foreach (IRCode oIR in mySensor.IRCodes.Take(intTo))
                    dgvIR.Rows.Add(oIR.LoopID.ToString(), oIR.Remark1, CsConst.InvalidAndValid[oIR.Enable == 1 ? 1 : 0]);
                cbLogic.Items.Clear();
                foreach (SensorBasic.SensorLogic oLogic in mySensor.mySensorLogicList.OrderBy(p => p.LoopID))
                    cbLogic.Items.Add(oLogic.LoopID.ToString() + ":" + oLogic.Name);
                // The earlier choice is restored only if the list is long enough.
                if (cbLogic.Items.Count >= mySelectedLNo) cbLogic.SelectedIndex = mySelectedLNo - 1;
                txtDelay.Text = mySensor.bytDelay.ToString();
            }
            catch
            {
            }
            // This runs even after an exception, so the handler and the flag are always restored.
            dgvIR.SelectionChanged += dgvIR_SelectionChanged;
            isRead = false;
        }
    }
}
