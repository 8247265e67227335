/*
 * Replays a selection change in dgvLightKeys as a click on column 0 of its current row.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        private bool isRead;

        private void dgvLightKeys_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while isRead is true.
            if (isRead)
                return;
            dgvLightKeys_CellClick(dgvLightKeys, new DataGridViewCellEventArgs(0, dgvLightKeys.CurrentRow.Index));
        }
    }
}
