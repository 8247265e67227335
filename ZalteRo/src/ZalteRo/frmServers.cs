/*
 * Loads the region server list when the form opens and again on each Get click, showing any error
 * text in lbState. GetServers clears the grid, requests the list with no parameters and parses the
 * JSON reply. Only when the code is 200 does it replace the shared list and add one row per
 * region.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// 获取服务器：取地域服务器列表(RenvetoMqtt.NewMqttGetServersListURL)，存入 CsConst.myServerInfos
    /// (RenvetoMqtt 按地域名从这里选登陆服务器)，并列出各地域的名称和地址。
    /// </summary>
    public partial class frmServers : Form
    {
        public frmServers()
        {
            InitializeComponent();
        }

        private void frmServers_Load(object sender, EventArgs e)
        {
            // Passing nulls works because the click handler never reads sender or e.
            btnGet_Click(null, null);
        }

        /// <summary>
        /// 取一次列表；应答的 code 不是 200 时返回它的 msg
        /// </summary>
        public string GetServers()
        {
            dgvServers.Rows.Clear();
            string sReceive = RenvetoMqtt.NewMqttGet(RenvetoMqtt.NewMqttGetServersListURL, new Dictionary<string, string>());
            CsConst.CloudServerList servers = JsonConvert.DeserializeObject<CsConst.CloudServerList>(sReceive);
            if (servers == null || servers.code != 200)
                return servers == null || servers.msg == null ? sReceive : servers.msg;
            // Replaced only on success, so a failed fetch leaves the previous list in place.
            CsConst.myServerInfos = servers;
            if (servers.data != null)
                foreach (CloundStruct.GetAccountRegionRespon region in servers.data)
                    dgvServers.Rows.Add(region.regionId, region.regionName, region.regionUrl);
            return "";
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // An empty string on success clears any earlier error.
                lbState.Text = GetServers();
            }
            catch (Exception ex)
            {
                lbState.Text = ex.Message;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
