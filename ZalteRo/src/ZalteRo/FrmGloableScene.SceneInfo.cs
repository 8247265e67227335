/*
 * Declares, inside the form, a private holder of four byte values and a delegate type taking one
 * UserControlDeviceControl.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Each property defaults to zero until it is set.
        /// </summary>
        private class SceneInfo
        {
            public byte bytsub { get; set; }
            public byte bytdev { get; set; }
            public byte bytzone { get; set; }
            public byte bytscene { get; set; }
        }

        private delegate void FlushClient(UserControlDeviceControl tmp);
    }
}
