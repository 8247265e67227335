/*
 * Lists cloud driver (firmware) versions in a read-only grid with single full-row selection, one
 * row per DriverListObj, in list order. On OK it maps the current row's index back into the same
 * list, so the grid rows and myDriverList must stay in step. It then builds an OTA request from
 * the gateway's homeId and the chosen version code and hands it to
 * frmGateWayAList.GatewayDeviceOta.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 云端驱动(固件)列表：选中一个版本后按"确定"，向云提交网关设备的 OTA 请求。
    /// isSlave 为 true 时升级的是主机下的从机(oid 由调用者给出)，否则是网关本身。
    /// 调用者把 btnSure.Click 接到关闭本窗口的处理上。
    /// </summary>
    public partial class ucIOTGatewayDriverListShow : UserControl
    {
        private List<RenvetoMqttG2.DriverListObj> myDriverList;
        private GateWay myGateway;
        private bool isSlave;
        private string sOid;

        public ucIOTGatewayDriverListShow(List<RenvetoMqttG2.DriverListObj> driverList, GateWay tmpGateway, bool isSlaveDevice, string oid)
        {
            InitializeComponent();
            myDriverList = driverList;
            myGateway = tmpGateway;
            isSlave = isSlaveDevice;
            sOid = oid;
            dgvDrivers.Rows.Clear();
            foreach (RenvetoMqttG2.DriverListObj tmp in myDriverList)
            {
                dgvDrivers.Rows.Add(tmp.driverVersion, tmp.driverVersionCode, tmp.driverFileUrl);
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // When the list is empty or no row is current, OK sends nothing.
            if (dgvDrivers.CurrentRow == null || dgvDrivers.CurrentRow.Index < 0) return;
            RenvetoMqttG2.DriverListObj tmp = myDriverList[dgvDrivers.CurrentRow.Index];
            RenvetoMqttG2.GatewayDeviceOTAObj objOta = new RenvetoMqttG2.GatewayDeviceOTAObj();
            objOta.homeId = myGateway.objects.homeId;
            objOta.firmwareVersionId = tmp.driverVersionCode;
            // A slave uses the oid given by the caller; otherwise the gateway's own oid is used.
            objOta.oid = isSlave ? sOid : myGateway.objects.oid;
            frmGateWayAList.GatewayDeviceOta(objOta);
        }
    }
}
