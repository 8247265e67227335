/*
 * Adds three background worker fields and a void delegate taking an object array to the main form.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    internal partial class frmMain : Form
    {
        /// <summary>
        /// Static, so every frmMain instance shares these workers.
        /// </summary>
        private static System.ComponentModel.BackgroundWorker SearchDevicesMAC;
        private static System.ComponentModel.BackgroundWorker AutoReadDeviceMAC;
        private static System.ComponentModel.BackgroundWorker Test2F08BackgroundWorker;

        delegate void FlushClient(object[] tmp1);

    }

}
