namespace ZalteRo
{
    /// <summary>
    /// 云账号登录窗口(主界面"上传到云"): 边框窗体中的登录页 UserLogin; 登录成功后由 UserLogin 关闭本窗口,
    /// 账号凭证留在 CsConst.myAccountInfo。
    /// </summary>
    public class frmLogin : FrmBorder
    {
        public frmLogin() : base(new UserLogin(), true)
        {
        }
    }
}
