/*
 * Dialog that collects gateway project name, user name, password and MAC, in one of three modes
 * set by the constructor used: add (with a zone id), check the current password, or change the
 * password. Load arranges the form for the mode, disabling the fixed fields and filling them from
 * the given gateway, and it shows the hidden new-password row only in change mode. OK validates
 * the fields and, if they pass, closes with DialogResult.OK. The caller then reads the entered
 * values through SetGatewayInfo or GetNewPassWord. Leaving the MAC box rewrites its text as eight
 * dot-separated, two-character upper-case hex groups.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 输入网关信息
    /// </summary>
    public partial class FrmRENVETOCloundInputGatewayInfo : Form
    {
        //云
        RENVETOCloud.Gateway GatewayTmp;//修改网关的网关对象
        /// <summary>
        /// Rebuilt on every call to SetGatewayInfo and returned to the caller.
        /// </summary>
        RENVETOCloud.Devices AddGatewayTmp;//添加网关的对象
        /// <summary>
        /// Copied into RegionID by SetGatewayInfo; it stays 0 unless the zone id constructor was
        /// used.
        /// </summary>
        int ZoneID;
        /// <summary>
        /// 是否修改网关密码
        /// </summary>
        private bool isModifyGatewayPassword = false;
        /// <summary>
        /// 是否检查网关密码
        /// </summary>
        private bool isCheckPassword = false;

        /// <summary>
        /// The password that the entered password must equal in check and change modes; when a
        /// gateway is given, Load replaces it with that gateway's Password.
        /// </summary>
        private string strOldPassword = "";

        /// <summary>
        /// Add mode with ZoneID left at 0.
        /// </summary>
        public FrmRENVETOCloundInputGatewayInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Add mode; the zone id becomes the RegionID of the returned gateway.
        /// </summary>
        public FrmRENVETOCloundInputGatewayInfo(int zoneid)
        {
            InitializeComponent();
            ZoneID = zoneid;
        }

        /// <summary>
        /// Check mode: the user must enter a password equal to the gateway's current one.
        /// </summary>
        public FrmRENVETOCloundInputGatewayInfo(bool ischeckpassword, string strpassword, RENVETOCloud.Gateway gatewaytmp)
        {
            InitializeComponent();
            this.isCheckPassword = ischeckpassword;
            this.strOldPassword = strpassword;
            this.GatewayTmp = gatewaytmp;
        }

        /// <summary>
        /// Change mode: the user must enter the current password and a new one, which
        /// GetNewPassWord returns.
        /// </summary>
        public FrmRENVETOCloundInputGatewayInfo(bool ismodifygatewaypassword, RENVETOCloud.Gateway gatewaytmp)
        {
            InitializeComponent();
            this.isModifyGatewayPassword = ismodifygatewaypassword;
            this.GatewayTmp = gatewaytmp;
        }

        #region 按鈕

        //OK按鈕
        private void btnSure_Click(object sender, EventArgs e)
        {
            bool flag = false;
            string str = "";
            // Every check that fails overwrites str and moves the focus, so only the last failing
            // check is reported; for example, an empty project and an empty password show message
            // 02070 with the focus on tbPWD.
            if (tbProject.Text.Trim() == "")
            {
                str = CsConst.mstrINIDefault.IniReadValue("Public", "02068", "");

                tbProject.SelectionStart = tbProject.TextLength;
                tbProject.Focus();
                flag = true;
            }
            if (tbUser.Text.Trim() == "")
            {
                str = CsConst.mstrINIDefault.IniReadValue("Public", "02069", "");

                tbUser.SelectionStart = tbUser.TextLength;
                tbUser.Focus();
                flag = true;
            }
            if (tbPWD.Text.Trim() == "")
            {
                str = CsConst.mstrINIDefault.IniReadValue("Public", "02070", "");

                tbPWD.SelectionStart = tbPWD.TextLength;
                tbPWD.Focus();
                flag = true;
            }

            if (isModifyGatewayPassword)
            {
                if (txtNewPassword.Text.Trim() == "")
                {
                    str = CsConst.mstrINIDefault.IniReadValue("Public", "02070", "");

                    txtNewPassword.SelectionStart = txtNewPassword.TextLength;
                    txtNewPassword.Focus();
                    flag = true;
                }
            }

            if (tbMAC.Text.Trim() == "")
            {
                str = CsConst.mstrINIDefault.IniReadValue("Public", "02071", "");

                tbMAC.SelectionStart = tbMAC.TextLength;
                tbMAC.Focus();
                flag = true;
            }

            // Plain, case-sensitive comparison with no trimming, so a trailing space in the
            // entered password makes it fail with message 02074.
            if (this.isModifyGatewayPassword|| this.isCheckPassword)
            {
                if (tbPWD.Text != this.strOldPassword)
                {
                    str = CsConst.mstrINIDefault.IniReadValue("Public", "02074", "");
                    flag = true;
                }
            }

            if (flag)
            {
                DialogResult dr = MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Setting DialogResult is what a ShowDialog caller sees; the caller should read
                // SetGatewayInfo or GetNewPassWord only after OK.
                DialogResult = DialogResult.OK;
                Close();
            }


        }
        /// <summary>
        /// 数据拼装返回
        /// </summary>
        /// <returns></returns>
        public RENVETOCloud.Devices SetGatewayInfo()
        {
            // The MAC loses its dots and commas, e.g. "0A.1B.2C.3D.4E.5F.60.71" becomes
            // "0A1B2C3D4E5F6071"; the other fields are trimmed.
            AddGatewayTmp = new RENVETOCloud.Devices();
            AddGatewayTmp.Gateway = new RENVETOCloud.Gateway();
            AddGatewayTmp.Gateway.MAC = tbMAC.Text.Replace(",", "").Replace(".", "").Trim();
            AddGatewayTmp.Gateway.Password = tbPWD.Text.Trim();
            AddGatewayTmp.Gateway.ProjectName = tbProject.Text.Trim();
            AddGatewayTmp.Gateway.UserName = tbUser.Text.Trim();
            AddGatewayTmp.Gateway.RegionID = ZoneID;

            return AddGatewayTmp;
        }

        /// <summary>
        /// 获得新密码 
        /// </summary>
        /// <returns></returns>
        public string GetNewPassWord()
        { 
            // Only filled in change mode, because the P4 row is hidden in the other modes.
            return txtNewPassword.Text.Trim();
        }
       

        //Cancel按鈕
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        //入口函数
        private void FrmRENVETOCloundInputGatewayInfo_Load(object sender, EventArgs e)
        {
            //讀取窗體語意(多語言顯示)
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            if (isModifyGatewayPassword)
            {
                // The P4 row holding the new password is docked at the top between P3 and P5, so
                // showing it needs the taller 251 height; the other modes cap the form at 215 so
                // the row stays out of view.
                this.MinimumSize = new Size(460, 251);
                P4.Visible = true;
                lbPWD.Text = CsConst.mstrINIDefault.IniReadValue("Public", "02073", "")+":";
                tbProject.Enabled = false;
                tbUser.Enabled = false;
                tbMAC.Enabled = false;

                if (GatewayTmp!=null)
                {
                    tbProject.Text = GatewayTmp.ProjectName.ToString();
                    tbUser.Text = GatewayTmp.UserName.ToString();
                    // Splits the stored 16-character MAC into eight two-character groups joined by
                    // dots to match the mask; a MAC shorter than 16 characters makes Substring
                    // throw ArgumentOutOfRangeException.
                    tbMAC.Text = GatewayTmp.MAC.Substring(0, 2) + "."
                                    + GatewayTmp.MAC.Substring(2, 2) + "."
                                    + GatewayTmp.MAC.Substring(4, 2) + "."
                                    + GatewayTmp.MAC.Substring(6, 2) + "."
                                    + GatewayTmp.MAC.Substring(8, 2) + "."
                                    + GatewayTmp.MAC.Substring(10, 2) + "."
                                    + GatewayTmp.MAC.Substring(12, 2) + "."
                                    + GatewayTmp.MAC.Substring(14, 2);
                    this.strOldPassword = GatewayTmp.Password;
                }
                

            }
            else if (isCheckPassword)
            {
                // Same fields as change mode, but the form keeps the short height and has no
                // new-password row.
                this.Height = 215;
                this.MaximumSize = new Size(460, 215);
                tbProject.Enabled = false;
                tbUser.Enabled = false;
                tbMAC.Enabled = false;

                if (GatewayTmp != null)
                {
                    tbProject.Text = GatewayTmp.ProjectName.ToString();
                    tbUser.Text = GatewayTmp.UserName.ToString();
                    tbMAC.Text = GatewayTmp.MAC.Substring(0, 2) + "."
                                    + GatewayTmp.MAC.Substring(2, 2) + "."
                                    + GatewayTmp.MAC.Substring(4, 2) + "."
                                    + GatewayTmp.MAC.Substring(6, 2) + "."
                                    + GatewayTmp.MAC.Substring(8, 2) + "."
                                    + GatewayTmp.MAC.Substring(10, 2) + "."
                                    + GatewayTmp.MAC.Substring(12, 2) + "."
                                    + GatewayTmp.MAC.Substring(14, 2);
                    this.strOldPassword = GatewayTmp.Password;
                }
            }

            else
            {
                this.Height = 215;
                this.MaximumSize = new Size(460, 215);
            }
        }

        #endregion

        private void tbMAC_Leave(object sender, EventArgs e)
        {
            string temp = tbMAC.Text;
            // Commas are treated like dots, so "ab,12" splits the same way as "ab.12".
            temp = temp.Replace(",", ".");
            if (temp.Trim() == "")
                return;
            string[] strtmp = temp.Split(new char[] { '.' });
            // Array.Resize fills the new slots with null, which the loop turns into "00".
            if (strtmp.Length < 8)
                Array.Resize(ref strtmp, 8);
            for (int i = 0; i < strtmp.Length; i++)
            {
                if (strtmp[i] == null)
                    strtmp[i] = "00";
                // Any group that still holds a non-hex character after upper-casing is replaced by
                // "00"; for example, "ab,1g" becomes "AB.00.00.00.00.00.00.00".
                strtmp[i] = GlobalClass.AddLeftZero(strtmp[i], 2).ToUpper();

                string hexDigits = "0123456789ABCDEFabcdef";
                foreach (char item in strtmp[i])
                {
                    if (!hexDigits.Contains(item))
                    {
                        strtmp[i] = "00";
                    }
                }

            }

            // Only the first eight groups are used, so any extra groups typed after them are
            // dropped.
            tbMAC.Text = strtmp[0].ToString() + "."
                              + strtmp[1].ToString() + "."
                              + strtmp[2].ToString() + "."
                              + strtmp[3].ToString() + "."
                              + strtmp[4].ToString() + "."
                              + strtmp[5].ToString() + "."
                              + strtmp[6].ToString() + "."
                              + strtmp[7].ToString()
                              ;
        }

        private void tbProject_KeyDown(object sender, KeyEventArgs e)
        {
            // All text boxes share this handler, so Enter in any of them runs the same checks as
            // OK.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnSure_Click(null, null);
            }
        }

    }
}
