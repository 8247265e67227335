/*
 * Dialog that edits the whole-system lock flag and the lock password. The check box starts from
 * the constructor argument and the text box from CsConst.mySends. OK checks the length, writes
 * both values back and closes with OK; Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 系统加锁：选择是否锁定整个系统，输入开锁密码(最多16字节)。确定后保存到 HdludpEncrypt.IsLockWholeSystem
    /// 和 CsConst.mySends.sLockPassword；网络模块搜索窗体随后把它们发给搜索到的模块(0x303E)。
    /// </summary>
    public partial class frmEncry : Form
    {
        public frmEncry(bool isLockWholeSystem)
        {
            InitializeComponent();
            chbLock.Checked = isLockWholeSystem;
            // When mySends is null, the box starts empty and OK stores only the lock flag.
            if (CsConst.mySends != null) txtPassword.Text = CsConst.mySends.sLockPassword;
        }

        private void frmEncry_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The limit is counted on the bytes from HDLUDP.StringToByte, not on the 16-character
            // MaxLength. Over 16 bytes keeps the dialog open with focus back in the box, and
            // nothing is saved.
            if (HDLUDP.StringToByte(txtPassword.Text).Length > 16)
            {
                txtPassword.Focus();
                return;
            }
            HdludpEncrypt.IsLockWholeSystem = chbLock.Checked;
            if (CsConst.mySends != null) CsConst.mySends.sLockPassword = txtPassword.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
