/*
 * A small password dialog built in code, with a masked text box and an OK button; pressing Enter
 * triggers the same click as OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 维护密码(12合1窗体的校准、基本信息控件的 Alt+D 打开，defined nowhere，按调用写)：
    /// 对了才设 CsConst.isRightPasswork。程序里哪里都没有这个密码，所以不认任何输入(同许可证检查，不给绕过)
    /// </summary>
    public class FrmPassWord : Form
    {
        private TextBox txtPassWord = new TextBox();
        private Button btnOK = new Button();

        public FrmPassWord()
        {
            this.Name = "FrmPassWord";
            this.Text = "Password";
            this.ClientSize = new Size(260, 70);
            this.StartPosition = FormStartPosition.CenterParent;
            txtPassWord.Name = "txtPassWord";
            txtPassWord.PasswordChar = '*';
            txtPassWord.Location = new Point(10, 10);
            txtPassWord.Size = new Size(240, 20);
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(175, 38);
            btnOK.Click += btnOK_Click;
            this.AcceptButton = btnOK;
            this.Controls.Add(txtPassWord);
            this.Controls.Add(btnOK);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every click sets CsConst.isRightPasswork to false, shows a warning and clears the
            // box. The typed text is never compared, so no input sets the flag.
            CsConst.isRightPasswork = false;
            MessageBox.Show("Wrong password", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtPassWord.Clear();
        }
    }
}
