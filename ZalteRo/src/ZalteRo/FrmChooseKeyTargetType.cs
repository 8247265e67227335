/*
 * Builds a fixed dialog in code with two or four radio-button groups, depending on the key's mode.
 * When the dialog closes, it copies which button is checked into the four shared flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 分组目标的按键选要放目标的组：模式 18、19 四组(每组 24 个目标)，其它两组(每组 49 个)；
    /// 选的组在 CsConst.bl1 ~ bl4(只有一个为 true)
    /// </summary>
    public class FrmChooseKeyTargetType : Form
    {
        /// <summary>
        /// The array always has four slots. With two groups the last two stay null, which the close
        /// handler checks for.
        /// </summary>
        private readonly RadioButton[] rbGroups = new RadioButton[4];

        public FrmChooseKeyTargetType(ButtonBasic oKey)
        {
            int intGroups = oKey != null && (oKey.Mode == 18 || oKey.Mode == 19) ? 4 : 2;
            FlowLayoutPanel pnlGroups = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            for (int i = 0; i < intGroups; i++)
            {
                rbGroups[i] = new RadioButton { Text = (i + 1).ToString(), Checked = i == 0, AutoSize = true };
                pnlGroups.Controls.Add(rbGroups[i]);
            }
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(pnlGroups);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            // Height grows by 26 per group: 92 for two groups, 144 for four.
            ClientSize = new Size(200, 40 + intGroups * 26);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // This runs on any close, including the title-bar close button, so the flags are set
            // even without OK. If nothing is changed, group 1 is the one reported.
            FormClosed += (s, e) =>
            {
                CsConst.bl1 = rbGroups[0].Checked;
                CsConst.bl2 = rbGroups[1].Checked;
                CsConst.bl3 = rbGroups[2] != null && rbGroups[2].Checked;
                CsConst.bl4 = rbGroups[3] != null && rbGroups[3].Checked;
            };
        }
    }
}
