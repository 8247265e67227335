/*
 * Lists each button of a panel in a grid showing its loop ID and mode, and lets only the mode
 * column be edited. On save, the edited modes are copied onto the panel's button objects and the
 * panel is then asked to save them. Rows are added in myButtonList order, so row i always maps to
 * button i, and the save loop depends on that match.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 面板按键模式：每个按键一行(按键号、模式号)，保存时改好的模式写到面板(PanelBasic.SaveButtonMode)
    /// </summary>
    public class FrmEditPanelMode : Form
    {
        private readonly PanelBasic oPanel;
        private readonly DataGridView dgvMode = new DataGridView();

        public FrmEditPanelMode(string strLoadInfo, PanelBasic oPanel, int wdDeviceType)
        {
            this.oPanel = oPanel;
            Text = strLoadInfo;
            dgvMode.Dock = DockStyle.Fill;
            dgvMode.AllowUserToAddRows = false;
            dgvMode.RowHeadersVisible = false;
            dgvMode.Columns.Add("clKey", "Key");
            dgvMode.Columns.Add("clMode", "Mode");
            dgvMode.Columns[0].ReadOnly = true;
            // If no buttons are loaded yet, they are read first. If the list is still empty, the
            // grid stays empty and Save only calls SaveButtonMode.
            if (oPanel.myButtonList.Count == 0) oPanel.ReadButtonMode();
            foreach (ButtonBasic key in oPanel.myButtonList)
                dgvMode.Rows.Add(key.LoopID.ToString(), key.Mode.ToString());
            Button btnSave = new Button { Text = "Save", Dock = DockStyle.Bottom };
            btnSave.Click += btnSave_Click;
            Controls.Add(dgvMode);
            Controls.Add(btnSave);
            ClientSize = new Size(260, 320);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so a value typed but not yet left is
            // included.
            dgvMode.EndEdit();
            for (int i = 0; i < dgvMode.RowCount && i < oPanel.myButtonList.Count; i++)
            {
                byte bytMode;
                // Cells that do not parse as 0–255 are skipped and that button keeps its previous
                // mode. For example, "7" sets Mode to 7, while "300" or an empty cell changes
                // nothing.
                if (byte.TryParse(Convert.ToString(dgvMode[1, i].Value), out bytMode)) oPanel.myButtonList[i].Mode = bytMode;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The dialog closes with OK only if the save reports success. On false it stays open,
            // with the edited modes already applied to the button objects.
            if (oPanel.SaveButtonMode()) DialogResult = DialogResult.OK;
            Cursor.Current = Cursors.Default;
        }
    }
}
