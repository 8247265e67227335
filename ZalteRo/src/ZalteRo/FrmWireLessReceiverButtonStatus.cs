/*
 * Shows and edits the dimming and save-dimming flags of the keys on one page of one remote address
 * of a wireless receiver. The constructor parses the subnet and device from the name and picks the
 * key list of that address. ShowKeys copies this page's slice of the keys into the grid. Read asks
 * the device for the flags of every key at the address, then refreshes the grid. Save copies the
 * grid back into the keys and sends the bytes for the whole address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 无线接收器一个遥控地址、一页按键的调光状态：每个按键的 调光(IsDimmer) 和 记忆亮度(SaveDimmer)，
    /// 设备上是每键一个字节(第 4 位调光、第 0 位记忆)，读 0xE134(地址)，写 0xE136(各键的字节 + 地址)，
    /// 和 WirelessReceiver 下载/还原时的一样。
    /// 构造参数：(设备对象, "子网-设备\备注", 遥控地址(从 0 起), 页(从 1 起), 设备类型)
    /// </summary>
    public partial class FrmWireLessReceiverButtonStatus : Form
    {
        private WirelessReceiver oWirelessReceiver;
        /// <summary>
        /// The receiver's own RENVETOButton objects, so Read and Save change its data directly; if
        /// the address is missing this is null and every action does nothing.
        /// </summary>
        private List<RENVETOButton> myKeys;
        private byte SubNetID;
        private byte DeviceID;
        private int intAddress;
        private int intPage;
        private int mywdDeviceType;

        public FrmWireLessReceiverButtonStatus(WirelessReceiver oTmp, string strName, int intAddressIndex, int intPageIndex, int intDeviceType)
        {
            InitializeComponent();
            oWirelessReceiver = oTmp;
            intAddress = intAddressIndex;
            intPage = intPageIndex;
            mywdDeviceType = intDeviceType;
            // For a name like "1-25\Hall", the part before the backslash is split on '-', giving
            // subnet 1 and device 25; a name without '-' or with a number above 255 throws here.
            string strSubnetID = strName.Split('\\')[0];
            SubNetID = Convert.ToByte(strSubnetID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubnetID.Split('-')[1]);
            this.Text = strName;
            if (oWirelessReceiver != null && oWirelessReceiver.MyAddress != null)
            {
                // The address is matched on AddressID, not on its position in the list.
                WirelessReceiver.Address oAddress = oWirelessReceiver.MyAddress.FirstOrDefault(p => p.AddressID == intAddress);
                if (oAddress != null) myKeys = oAddress.WirelessReceiverKey;
            }
        }

        private void FrmWireLessReceiverButtonStatus_Load(object sender, EventArgs e)
        {
            ShowKeys();
        }

        /// <summary>
        /// 本页的按键(和配置窗体一样每页 8 个的间隔，行数按设备类型)
        /// </summary>
        private void ShowKeys()
        {
            dgvStatus.Rows.Clear();
            if (myKeys == null) return;
            // The row count comes from the device type, and the loop also stops at the end of the
            // key list.
            int intRows = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDeviceType);
            for (int i = 0; i < intRows; i++)
            {
                // Example: page 2 starts at key index 8, so a row count of 8 shows keys 8 to 15.
                int intIndex = (intPage - 1) * 8 + i;
                if (intIndex < 0 || intIndex >= myKeys.Count) break;
                RENVETOButton oKey = myKeys[intIndex];
                dgvStatus.Rows.Add(oKey.ID.ToString(), oKey.Remark, oKey.IsDimmer == 1, oKey.SaveDimmer == 1);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (myKeys == null) return;
            Cursor.Current = Cursors.WaitCursor;
            // Sends the address byte with 0xE134; the eighth argument is true when the device type
            // is in minAllWirelessDeviceType.
            if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)intAddress }, 0xE134, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oWirelessReceiver.DevicestrIP, 0))
            {
                for (int i = 0; i < myKeys.Count; i++)
                {
                    // Each key's status byte starts at offset 25 of the reply; for example, 0x11
                    // sets both flags to 1 and 0x10 sets only IsDimmer.
                    byte bytStatus = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    myKeys[i].SaveDimmer = (byte)(bytStatus & 1);
                    myKeys[i].IsDimmer = (byte)((bytStatus >> 4) & 1);
                }
                HDLUDP.TimeBetwnNext(20);
            }
            // Runs even when the request fails, so the grid then shows the keys unchanged.
            ShowKeys();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (myKeys == null) return;
            dgvStatus.EndEdit();
            for (int i = 0; i < dgvStatus.RowCount; i++)
            {
                // Uses the same index formula as ShowKeys, so each row writes back to the key it
                // came from.
                RENVETOButton oKey = myKeys[(intPage - 1) * 8 + i];
                oKey.IsDimmer = (byte)(Convert.ToBoolean(dgvStatus[2, i].Value) ? 1 : 0);
                oKey.SaveDimmer = (byte)(Convert.ToBoolean(dgvStatus[3, i].Value) ? 1 : 0);
            }
            // Carries every key of the address, not just this page, with the address as the last
            // byte; 16 keys give 17 bytes.
            byte[] arayData = new byte[myKeys.Count + 1];
            for (int i = 0; i < myKeys.Count; i++)
                arayData[i] = (byte)((myKeys[i].IsDimmer << 4) + myKeys[i].SaveDimmer);
            arayData[arayData.Length - 1] = (byte)intAddress;
            Cursor.Current = Cursors.WaitCursor;
            // The send result only decides whether TimeBetwnNext(20) runs; the grid is not
            // reloaded afterwards.
            if (CsConst.mySends.AddBufToSndList(arayData, 0xE136, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oWirelessReceiver.DevicestrIP, 0))
                HDLUDP.TimeBetwnNext(20);
            Cursor.Current = Cursors.Default;
        }
    }
}
