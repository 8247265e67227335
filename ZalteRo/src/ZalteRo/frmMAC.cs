/*
 * Rewrites the body number of the first gateway entry in CsConst.myIpaddressWithGatewayIds whose
 * isFixed is false, then tells that module to initialize. Both commands go over the TCP client in
 * CsConst.clients whose address matches the entry. The click handler clears a shared reply flag,
 * writes a frame built by CsConst.test_wifi_ir and polls the flag with WaitFor. The initialize
 * step runs only after the edit is acknowledged, and each failure stops the sequence with a status
 * message.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 红外宝测试助手的第四步：给通过测试的红外宝(第一个非固定的模块)改 MAC(机身号码)，
    /// 收到修改回复后再让它初始化。报文经它连到本机的 TCP 连接发出，回复由 frmWifiIr 的接收线程
    /// 置 CsConst.isModifyWifiIrMacSuccess / isInitializeWifiIrSuccess。
    /// </summary>
    public partial class frmMAC : Form
    {
        public frmMAC()
        {
            InitializeComponent();
        }

        private void frmMAC_Load(object sender, EventArgs e)
        {
            // Uses the same Find predicate as btnModify_Click, so both act on the same entry
            // unless the list changes between load and click.
            wifi_ir.IpaddressWithGatewayId thisTest = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed);
            if (thisTest == null)
            {
                lbState.Text = "当前未搜索到待测红外宝模块";
                // With no target the button stays disabled, so the click handler cannot run
                // against a missing entry from a fresh load.
                btnModify.Enabled = false;
                return;
            }
            lbIp.Text = thisTest.strIpadd;
            txtMac.Text = thisTest.strMac;
        }

        /// <summary>
        /// 等回复标志置位，最多 3 秒
        /// </summary>
        private bool WaitFor(Func<bool> isReplied)
        {
            DateTime start = DateTime.Now;
            while (!isReplied())
            {
                // Returns false once more than 3000 ms have passed since start; with 50 ms pauses
                // that is about 60 checks of the flag.
                if ((DateTime.Now - start).TotalMilliseconds > 3000) return false;
                HDLUDP.TimeBetwnNext(50);
            }
            return true;
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                btnModify.Enabled = false;
                wifi_ir.IpaddressWithGatewayId thisTest = CsConst.myIpaddressWithGatewayIds.Find(p => !p.isFixed);
                // A null entry short-circuits to null, and the connection is matched by the exact
                // IP string.
                CsConst.TcpClinetWithIpAddress connected = thisTest == null ? null : CsConst.clients.Find(p => p.strIpaddress == thisTest.strIpadd);
                if (connected == null || connected.client == null)
                {
                    lbState.Text = "待测红外宝未连接";
                    return;
                }
                // The trimmed text is sent as typed; nothing here checks its format.
                string sMac = txtMac.Text.Trim();
                NetworkStream stream = connected.client.GetStream();

                // The flag is cleared before writing, so a true left over from an earlier reply is
                // not taken as this command's acknowledgement.
                CsConst.isModifyWifiIrMacSuccess = false;
                byte[] buff = CsConst.test_wifi_ir.EditMac(thisTest.strGatewayId, sMac);
                stream.Write(buff, 0, buff.Length);
                if (!WaitFor(() => CsConst.isModifyWifiIrMacSuccess))
                {
                    lbState.Text = "修改机身号码失败 请重试";
                    return;
                }
                // The local entry takes the new value only after the acknowledgement, so a failed
                // edit leaves the old value for the next Load.
                thisTest.strMac = sMac;

                CsConst.isInitializeWifiIrSuccess = false;
                buff = CsConst.test_wifi_ir.Initialize(thisTest.strGatewayId, sMac);
                stream.Write(buff, 0, buff.Length);
                if (!WaitFor(() => CsConst.isInitializeWifiIrSuccess))
                {
                    lbState.Text = "初始化失败 请重试";
                    return;
                }
                lbState.Text = "修改机身号码成功";
            }
            catch (Exception ex)
            {
                lbState.Text = ex.Message;
            }
            finally
            {
                // Runs on every path, including the early returns, so the button is always usable
                // again.
                btnModify.Enabled = true;
            }
        }
    }
}
