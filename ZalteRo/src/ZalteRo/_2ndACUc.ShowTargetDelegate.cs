using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class _2ndACUc : UserControl
    {
        /// <summary>
        /// Same signature as EventHandler, so any EventHandler-shaped method can bind.
        /// </summary>
        public delegate void ShowTargetDelegate(object sender, EventArgs e);
    }
}
