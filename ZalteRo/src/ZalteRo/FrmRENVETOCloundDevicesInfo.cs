using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The devices of a cloud house (opened from the cloud window's device buttons, type 1..6 as
    /// RENVETOCloud.DeviceType, or from a gateway row with type 1). One such window per account:
    /// the cloud window finds it by strEmail/strMD5Password and calls RefreshDeviceList after
    /// it has read the house's devices again.
    /// </summary>
    public partial class FrmRENVETOCloundDevicesInfo : Form
    {
        public string strEmail;
        public string strMD5Password;
        private RENVETOCloud.CloudInfo myCloundInfo;
        private int myGatewayIndex;
        private int myDeviceType;
        private FrmRENVETOClound frmParent;
        private int myZoneSelectedIndex;

        public FrmRENVETOCloundDevicesInfo(RENVETOCloud.CloudInfo cloundinfo, int gatewayindex, int devicetype, FrmRENVETOClound parent, int zoneindex)
        {
            InitializeComponent();
            myCloundInfo = cloundinfo;
            strEmail = cloundinfo.strEmail;
            strMD5Password = cloundinfo.strPassword;
            myGatewayIndex = gatewayindex;
            myDeviceType = devicetype;
            frmParent = parent;
            myZoneSelectedIndex = zoneindex;
        }

        private void FrmRENVETOCloundDevicesInfo_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            RefreshDeviceList();
        }

        /// <summary>
        /// Lists the house's devices of the chosen type (deleted ones left out), from the list the
        /// cloud window read.
        /// </summary>
        public void RefreshDeviceList()
        {
            dgvDevice.Rows.Clear();
            string strType = ((RENVETOCloud.DeviceType)myDeviceType).ToString();
            foreach (RENVETOCloud.Device device in myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList)
            {
                if (!device.isDelete && device.DeviceType.ToLower() == strType.ToLower())
                    dgvDevice.Rows.Add(dgvDevice.RowCount + 1, device.DeviceType);
            }
        }
    }
}
