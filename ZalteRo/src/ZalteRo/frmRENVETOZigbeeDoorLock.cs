using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Door-lock channel of a Zigbee converter, opened from frmRENVETOZigbee's key grid (a row whose type
    /// is the door lock "00E04") inside FrmBorder: the lock's valid users (type 1 administrator, 2 user,
    /// 3 timed user, with their IDs) and their remarks. Refresh and Save go through FrmDownloadShow with
    /// the converter's door-lock user page (ZigbeeToBusproConverter reads and writes the users of its
    /// lock channels, AlteVoZigbeeDoorLock.ReadUserInfoList/SaveUserInfoList). No form of this name
    /// exists in the code; this one is written from its caller.
    /// </summary>
    public partial class frmRENVETOZigbeeDoorLock : Form
    {
        private ZigbeeToBusproConverter myRENVETOZigbee = null;
        private byte LockID = 0;
        private bool isLoad = false;
        private int MyActivePage = (int)DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsDoorLockUser;

        /// <summary>
        /// iPhysicalNo is the zero-based key row, the converter's channel iPhysicalNo + 1.
        /// </summary>
        public frmRENVETOZigbeeDoorLock(byte iPhysicalNo, ZigbeeToBusproConverter myZigbeeTemp)
        {
            InitializeComponent();
            myRENVETOZigbee = myZigbeeTemp;
            LockID = iPhysicalNo;
        }

        private AlteVoZigbeeDoorLock MyLock
        {
            get { return myRENVETOZigbee.myFunctionList.Count > LockID ? myRENVETOZigbee.myFunctionList[LockID] as AlteVoZigbeeDoorLock : null; }
        }

        private void frmRENVETOZigbeeDoorLock_Load(object sender, EventArgs e)
        {
            this.Text = myRENVETOZigbee.Remark + "(" + (LockID + 1).ToString() + ")" + (MyLock == null ? "" : MyLock.Name);
            tsbDown_Click(0);
        }

        private void tsbDown_Click(byte bytTag)
        {
            if (CsConst.MyEditMode == 1)
            {
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] oByte = { myRENVETOZigbee.SubnetID, myRENVETOZigbee.DeviceID, (byte)(myRENVETOZigbee.DeviceType / 256), (byte)(myRENVETOZigbee.DeviceType % 256),
                                 (byte)MyActivePage, (byte)(myRENVETOZigbee.DIndex / 256), (byte)(myRENVETOZigbee.DIndex % 256), LockID };
                CsConst.MyUPload2DownLists.Add(oByte);
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow oFrmDownloadShow = new FrmDownloadShow();
                if (bytTag == 0) oFrmDownloadShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                oFrmDownloadShow.ShowDialog();
            }
            else if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
        }

        /// <summary>
        /// One row per valid user: type, ID, remark.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            isLoad = true;
            dgvUsers.Rows.Clear();
            if (MyLock != null)
            {
                foreach (AlteVoZigbeeDoorLock.UserInfo oUser in MyLock.myUserInfoList.Where(p => p.isValidUser))
                {
                    int row = dgvUsers.Rows.Add(oUser.UserType, oUser.UserID, oUser.Remark);
                    dgvUsers.Rows[row].Tag = oUser;
                }
            }
            isLoad = false;
        }

        private void dgvUsers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad || e.RowIndex < 0 || e.ColumnIndex != clRemark.Index) return;
            AlteVoZigbeeDoorLock.UserInfo oUser = dgvUsers.Rows[e.RowIndex].Tag as AlteVoZigbeeDoorLock.UserInfo;
            if (oUser == null) return;
            object oValue = dgvUsers[e.ColumnIndex, e.RowIndex].Value;
            oUser.Remark = oValue == null ? "" : oValue.ToString();
            oUser.isSaveRemark = true;
        }

        private void btnRef1_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }
    }
}
