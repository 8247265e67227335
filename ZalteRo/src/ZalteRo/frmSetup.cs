/*
 * Shows UserLogin inside FrmBorder and acts when the window closes. A signed-in account's token
 * goes to RenvetoMqttG2, and the project list is read only in password mode without token-only.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 设置窗口：云账号登录页 UserLogin。登录成功后令牌交给 RenvetoMqttG2；
    /// 为取得网关本地加密密码而打开时(CsConst.isOpenSetupFormForGetPassword)再读账号的住宅列表，
    /// IotEdit 从中取出 CsConst.sCurrentLinkGatewayHomeId 那个住宅的密码。
    /// </summary>
    public class frmSetup : FrmBorder
    {
        public frmSetup() : base(new UserLogin(), true)
        {
            this.FormClosed += new FormClosedEventHandler(frmSetup_FormClosed);
        }

        private void frmSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CsConst.myAccountInfo.isSignIned)
            {
                RenvetoMqttG2.sAccountLoginToken = CsConst.myAccountInfo.Token;
                if (CsConst.isOpenSetupFormForGetPassword && !CsConst.isOnlyGetTokenByForm)
                {
                    frmProjectManager.ReadProjectListFromCloud();
                }
            }
            // Cleared even when sign-in failed, so each opening starts without token-only unless a
            // caller sets it again.
            CsConst.isOnlyGetTokenByForm = false;
        }
    }
}
