using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The monitoring window's "Import knx project": a KNX project file (its XML) is read with
    /// KnxClasses and its group addresses are listed (address, name, and the group range it lies
    /// in).
    /// </summary>
    public partial class frmKnxGroupAddressList : Form
    {
        public frmKnxGroupAddressList()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "KNX project (*.xml)|*.xml|*.*|*.*";
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            ShowGroupAddresses(ofd.FileName);
        }

        /// <summary>
        /// Lists the group addresses of the file; each takes the name of the group range holding it.
        /// </summary>
        private void ShowGroupAddresses(string sPath)
        {
            dgvAddresses.Rows.Clear();
            List<KnxClasses.GroupAddress> addresses = KnxClasses.readGroupAddresses(sPath);
            if (addresses == null)
                return;
            if (KnxClasses.readABBGroupRange(sPath) != null)
                KnxClasses.changeABBGroupAddress(addresses);
            foreach (KnxClasses.GroupAddress ga in addresses)
                dgvAddresses.Rows.Add(ga.Address, ga.Name, ga.Puid);
        }
    }
}
