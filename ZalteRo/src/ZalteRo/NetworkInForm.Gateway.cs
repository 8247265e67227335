/*
 * Lets the network panel edit an IP gateway. The constructor fills the fields from the gateway's
 * stored objects, and saving sends a gateway/edit message through the gateway instead of writing
 * over the bus.
 */
namespace ZalteRo
{
    /// <summary>
    /// 网络信息面板的 IP 网关部分：网关的地址来自搜索到的网关信息，保存用网关的 gateway/edit 主题
    /// </summary>
    public partial class NetworkInForm
    {
        private GateWay myGateway = null;

        /// <summary>
        /// IP 网关
        /// </summary>
        public NetworkInForm(GateWay gw)
        {
            // A non-null myGateway is what makes SaveGatewayNetworkInfo take over the save; the
            // other constructors leave it null.
            myGateway = gw;
            InitializeComponent();
            // The Read button is hidden, so the values shown come only from gw.objects.
            btnRead.Visible = false;
            txtIP.Text = gw.objects.ip_address;
            txtRouter.Text = gw.objects.ip_gateway;
            txtMask.Text = gw.objects.netmask;
            txtMac.Text = gw.objects.ip_mac;
        }

        /// <summary>
        /// IP 网关：只带网络字段的 gateway/edit，其余字段为 null 不改
        /// </summary>
        partial void SaveGatewayNetworkInfo(ref bool isGateway)
        {
            // Returning with isGateway still false tells btnSave_Click to fall back to the bus
            // write.
            if (myGateway == null) return;
            isGateway = true;
            GateWay.GatewayForUpload subTosendObj = new GateWay.GatewayForUpload();
            subTosendObj.id = myGateway.getMessageID();
            subTosendObj.time_stamp = GateWay.GetTimeSpan();
            subTosendObj.objects = new GateWay.gateWayOid();
            subTosendObj.objects.device_name = myGateway.objects.device_name;
            subTosendObj.objects.ip_address = txtIP.Text;
            subTosendObj.objects.ip_gateway = txtRouter.Text;
            subTosendObj.objects.netmask = txtMask.Text;
            subTosendObj.objects.ip_mac = txtMac.Text;
            // The local copy is updated only after FinalTcpSendArray returns. If the send throws,
            // btnSave_Click shows the message and gw.objects keeps the old values.
            myGateway.FinalTcpSendArray(subTosendObj, GateWay.editGatewayTopic);
            myGateway.objects.ip_address = txtIP.Text;
            myGateway.objects.ip_gateway = txtRouter.Text;
            myGateway.objects.netmask = txtMask.Text;
            myGateway.objects.ip_mac = txtMac.Text;
        }
    }
}
