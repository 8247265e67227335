using System;
using System.Globalization;
using System.Windows.Forms;
using static ZalteRo.GateWay;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        #region gateway page: saves the reply handlers' fields back to the gateway
        /// <summary>
        /// The time group's save: the date, the time and the broadcast box go into the gateway's
        /// time the way WYR_GatewayDelegateEvent_ReadDeviceTime fills them from it (date parts
        /// joined with "-", time parts with ":", broadcast "60" when checked, "0" when not),
        /// then GateWay.SaveSysTime sends it (gateway/time/edit).
        /// </summary>
        private void btnSaveSysTime_Click(object sender, EventArgs e)
        {
            if (myGateway.myDeviceTime == null) myGateway.myDeviceTime = new DeviceTime();
            if (myGateway.myDeviceTime.objects == null) myGateway.myDeviceTime.objects = new DeviceTimeInfo();
            myGateway.myDeviceTime.objects.date = DatePicker.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            myGateway.myDeviceTime.objects.time = ((int)numTime1.Value).ToString("00") + ":" + ((int)numTime2.Value).ToString("00") + ":" + ((int)numTime3.Value).ToString("00");
            myGateway.myDeviceTime.objects.broadcast_time = cbBroadcastTime.Checked ? "60" : "0";
            myGateway.SaveSysTime();
        }

        /// <summary>
        /// The location group's save: latitude and longitude go into the gateway's location the
        /// way WYR_GatewayDelegateEvent_ReadDeviceLocation fills them from it, then
        /// GateWay.SaveLocation sends it (gateway/location/edit).
        /// </summary>
        private void btnSaveLocation_Click(object sender, EventArgs e)
        {
            if (myGateway.myDeviceLocation == null) myGateway.myDeviceLocation = new DeviceLocation();
            if (myGateway.myDeviceLocation.objects == null) myGateway.myDeviceLocation.objects = new DeviceLocationInfo();
            myGateway.myDeviceLocation.objects.latitude = tbLatitude.Text;
            myGateway.myDeviceLocation.objects.longitude = tbLongitude.Text;
            myGateway.SaveLocation();
        }

        /// <summary>
        /// The MAC group's change: the MAC typed in tbMac (filled from the gateway's device_mac)
        /// is sent by GateWay.ModifyGatewayMac (gateway/mac/edit); the reply's topic gives the
        /// gateway's new MAC.
        /// </summary>
        private void btnModifyMac_Click(object sender, EventArgs e)
        {
            myGateway.ModifyGatewayMac(tbMac.Text);
        }

        /// <summary>
        /// Reads the gateway's remote (cloud) settings (gateway/remote/get) into the gateway's data.
        /// </summary>
        private void btnReadRemote_Click(object sender, EventArgs e)
        {
            myGateway.GetGatewayRemoteInformation();
        }
        #endregion
    }
}
