/*
 * Declares the form's state and its controls: an integer device type, an EnviroPanel reference,
 * three panels, a button, two labels, a grid and eleven text columns. These declarations set no
 * layout and define no behaviour.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        /// <summary>
        /// Holds 0 until something assigns it.
        /// </summary>
        int DeviceType;
        /// <summary>
        /// Starts as null, so reading it before assignment gives no panel.
        /// </summary>
        EnviroPanel TmpEnviro = null;
        Panel panel1;
        Panel panel2;
        Button btnSure;
        Panel panel3;
        Label lbPanletyleValue;
        Label lbType;
        DataGridView dgvPic;
        DataGridViewTextBoxColumn clAC1;
        DataGridViewTextBoxColumn clAC2;
        DataGridViewTextBoxColumn clAC3;
        DataGridViewTextBoxColumn clAC4;
        DataGridViewTextBoxColumn clAC5;
        DataGridViewTextBoxColumn clAC6;
        DataGridViewTextBoxColumn clAC7;
        DataGridViewTextBoxColumn clAC8;
        DataGridViewTextBoxColumn clAC9;
        DataGridViewTextBoxColumn clAC10;
        DataGridViewTextBoxColumn clAC11;
    }
}
