/*
 * Edits either the true (Type 0) or the false (Type 1) targets of one logic block of a 12-in-1
 * sensor in a grid, then queues the sensor for download. Loading finds or creates the logic block
 * and fills one row for each target number from 1 to MaxTargetCount. Each cell edit writes its row
 * back into a ControlTargets object and flags that object for saving. Save puts a single device
 * header into the shared CsConst list and opens FrmDownloadShow as a dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 12合1传感器一个逻辑块的成立(Type 0)或不成立(Type 1)目标(frm12in1 打开，defined nowhere，按调用写)：
    /// 每个目标一行(编号、类型字节、子网、设备、参数 1 到 4)，改过的行由保存写入设备(经 FrmDownloadShow，页同 frm12in1)
    /// </summary>
    public partial class FrmTargetFor12In1 : Form
    {
        /// <summary>
        /// Copied from the sensor in the constructor and sent as a high byte and a low byte in the
        /// save header.
        /// </summary>
        public int DIndex = -1;
        /// <summary>
        /// 0 selects TrueTarget and any other value selects FalseTarget; it also sets the caption
        /// suffix.
        /// </summary>
        public int Type = 0;
        private Sensor_12In1 mySensor = null;
        private string myDevName = null;
        /// <summary>
        /// LoopID of the logic block being edited; if no block has this ID, one is created with it.
        /// </summary>
        private int mySelectedLNo = 1;
        private int mywdDevicerType = 0;
        /// <summary>
        /// Set while ShowTargets fills the grid, so CellValueChanged ignores those programmatic
        /// writes.
        /// </summary>
        private bool isRead = false;

        /// <summary>
        /// oSensor has to be a Sensor_12In1, because DIndex is read from it before the layout is
        /// built; strName feeds only the caption, and intDeviceType goes into the save header.
        /// </summary>
        public FrmTargetFor12In1(string strName, object oSensor, int intLogicNo, int intDeviceType, int intType)
        {
            myDevName = strName;
            mySensor = oSensor as Sensor_12In1;
            mySelectedLNo = intLogicNo;
            mywdDevicerType = intDeviceType;
            Type = intType;
            DIndex = mySensor.DIndex;
            InitializeComponent();
        }

        private SensorBasic.SensorLogic CurrentLogic()
        {
            // On a miss, a fresh block is added to the sensor's own list, so later calls return
            // that same object and edits land in the sensor's data.
            SensorBasic.SensorLogic oLogic = mySensor.mySensorLogicList.FirstOrDefault(p => p.LoopID == mySelectedLNo);
            if (oLogic == null)
            {
                oLogic = new SensorBasic.SensorLogic(mySensor.DeviceGuid, mySensor.ProjectGuid) { LoopID = mySelectedLNo };
                mySensor.mySensorLogicList.Add(oLogic);
            }
            return oLogic;
        }

        private ObservableCollection<ControlTargets> CurrentTargets()
        {
            // Called again on every use rather than cached; because CurrentLogic adds a block only
            // once, repeated calls reach the same collection.
            return Type == 0 ? CurrentLogic().TrueTarget : CurrentLogic().FalseTarget;
        }

        private void FrmTargetFor12In1_Load(object sender, EventArgs e)
        {
            // Example: device "Room", block 3 and Type 1 give the caption "Room 3 False".
            this.Text = myDevName + " " + mySelectedLNo.ToString() + (Type == 0 ? " True" : " False");
            ShowTargets();
        }

        /// <summary>
        /// 1 到 MaxTargetCount 号目标，没读到的为空行
        /// </summary>
        private void ShowTargets()
        {
            isRead = true;
            dgvTarget.Rows.Clear();
            for (int i = 1; i <= mySensor.MaxTargetCount; i++)
            {
                // Rows are keyed by target ID, not by position in the collection, so row i-1
                // always shows target i.
                ControlTargets oTarget = CurrentTargets().FirstOrDefault(p => p.ID == i);
                // A missing target shows as all zeros; a stored one shows its type converted back
                // by GetValueAfterChangeType when isNeedChangeType is set.
                if (oTarget == null) dgvTarget.Rows.Add(i.ToString(), "0", "0", "0", "0", "0", "0", "0");
                else dgvTarget.Rows.Add(i.ToString(), (oTarget.isNeedChangeType ? ControlTargets.GetValueAfterChangeType(oTarget.Type) : oTarget.Type).ToString(),
                    oTarget.SubnetID.ToString(), oTarget.DeviceID.ToString(), oTarget.Param1.ToString(), oTarget.Param2.ToString(),
                    oTarget.Param3.ToString(), oTarget.Param4.ToString());
            }
            isRead = false;
        }

        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips grid fills, header cells and the read-only number column.
            if (isRead || e.RowIndex < 0 || e.ColumnIndex < 1) return;
            // Row 0 is target 1, the same order ShowTargets wrote.
            int intID = e.RowIndex + 1;
            ControlTargets oTarget = CurrentTargets().FirstOrDefault(p => p.ID == intID);
            if (oTarget == null)
            {
                // A target is created only when the user first edits its row, so untouched rows
                // add nothing to the sensor.
                oTarget = new ControlTargets(mySensor.ProjectGuid, CurrentLogic().FunctionGuid) { ID = intID };
                CurrentTargets().Add(oTarget);
            }
            byte[] arayValue = new byte[7];
            // Reads columns 1 to 7 in order; each cell's text passes through HDLPF.IsNumStringMode
            // with bounds 0 and 255 before Convert.ToByte.
            for (int i = 0; i < 7; i++)
                arayValue[i] = Convert.ToByte(HDLPF.IsNumStringMode(Convert.ToString(dgvTarget[i + 1, e.RowIndex].Value), 0, 255));
            // The type is stored after ChangeTypeAsPanelType, and the flag set here is what tells
            // ShowTargets to convert it back for display.
            oTarget.isNeedChangeType = true;
            oTarget.Type = ControlTargets.ChangeTypeAsPanelType(arayValue[0]);
            oTarget.SetSubnetIDAndDeviceID(arayValue[1], arayValue[2]);
            oTarget.Param1 = arayValue[3];
            oTarget.Param2 = arayValue[4];
            oTarget.Param3 = arayValue[5];
            oTarget.Param4 = arayValue[6];
            oTarget.isSaveTargets = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value goes through CellValueChanged before
            // anything is sent.
            dgvTarget.EndEdit();
            // Nothing is sent unless CsConst.MyEditMode is 1.
            if (CsConst.MyEditMode != 1) return;
            Cursor.Current = Cursors.WaitCursor;
            CsConst.MyUPload2DownLists = new List<byte[]>();
            // Header: subnet, device, device type as high and low byte, the constant 1, then
            // DIndex as high and low byte; for example, DIndex 300 gives 1 and 44.
            byte[] oByte = { mySensor.SubnetID, mySensor.DeviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), 1,
                             (byte)(DIndex / 256), (byte)(DIndex % 256) };
            CsConst.MyUPload2DownLists.Add(oByte);
            // These shared values are set before the modal dialog opens, and the cursor is reset
            // only after the dialog closes.
            CsConst.MyUpload2Down = 1;
            FrmDownloadShow oFrmDownloadShow = new FrmDownloadShow();
            oFrmDownloadShow.ShowDialog();
            Cursor.Current = Cursors.Default;
        }
    }
}
