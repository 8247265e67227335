using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 提示对话框：提示文字、确定/取消(按参数显示)和“不再提示”勾选；关闭时勾选的结果在 CsConst.isNoHintAnyMore
    /// </summary>
    public class FrmHintDialog : Form
    {
        private readonly Label lbHint = new Label();
        private readonly CheckBox chbNoHint = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmHintDialog(bool isShowOK, bool isShowCancel, string strHint, bool isNoHintAnyMore)
        {
            lbHint.Text = strHint;
            lbHint.Dock = DockStyle.Fill;
            lbHint.Padding = new Padding(8);
            chbNoHint.Checked = isNoHintAnyMore;
            chbNoHint.Text = CsConst.mstrINIDefault == null ? "" : CsConst.mstrINIDefault.IniReadValue("Public", "99386", "");
            chbNoHint.Dock = DockStyle.Bottom;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Visible = isShowOK;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Visible = isShowCancel;
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            Controls.Add(lbHint);
            Controls.Add(chbNoHint);
            Controls.Add(pnlButtons);
            ClientSize = new Size(380, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormClosed += (s, e) => CsConst.isNoHintAnyMore = chbNoHint.Checked;
        }

        public FrmHintDialog(bool isShowOK, bool isShowCancel, bool isNoHintAnyMore, string strHint)
            : this(isShowOK, isShowCancel, strHint, isNoHintAnyMore)
        {
        }
    }
}
