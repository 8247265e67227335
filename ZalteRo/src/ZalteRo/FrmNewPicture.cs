/*
 * Declares the fields of a Windows Forms dialog: an integer device type that starts at zero, a
 * reference to an EnviroPanel, and the controls the form is built from. The controls make up a
 * main picture area and three state panels named press, on and off, each with its own label and
 * picture box. They also include two grids, a page combo box, two check boxes, an upload button
 * and a hint label.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        int DeviceType = 0;

        /// <summary>
        /// As a reference field this is null until it is assigned, so any code that uses it must
        /// set it first.
        /// </summary>
        EnviroPanel TmpEnviro;

        #region UI
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlPic;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbPanletyleValue;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox picMain;
        /// <summary>
        /// The press, ON and OFF states each get a panel, a label and a picture box, declared as
        /// matching sets in the lines below.
        /// </summary>
        private System.Windows.Forms.Panel pnlPress;
        private System.Windows.Forms.Panel pnlON;
        private System.Windows.Forms.Panel pnlOFF;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lbOFF;
        private System.Windows.Forms.Label lbON;
        private System.Windows.Forms.Label lbPress;
        private System.Windows.Forms.PictureBox picOFF;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.PictureBox picPress;
        private System.Windows.Forms.PictureBox picON;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.CheckBox chbMain;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridView dgvLightKeys;
        private System.Windows.Forms.CheckBox chbRoom;
        private System.Windows.Forms.ComboBox cbPage;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel pnl1;
        /// <summary>
        /// The AC grid has six columns, and only the fifth is an image column, so that column shows
        /// pictures while the other five show text.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC4;
        private System.Windows.Forms.DataGridViewImageColumn clAC5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC6;
        /// <summary>
        /// Nine plain text columns follow; these declarations alone do not tie them to either grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl9;
        private System.Windows.Forms.Label lbHint;
        #endregion
    }
}
