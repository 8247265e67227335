/*
 * Lets the user sign in to the cloud service and, on success, opens the cloud window for that
 * account. The login click checks that both boxes are non-empty, copies the trimmed values into
 * fields and builds a JSON payload, then starts a BackgroundWorker whose DoWork posts it through
 * HTTPTransfer. The fields are written on the UI thread before the worker starts and only read by
 * it, and the worker reports back only through isLoginSuccee, which the completion handler reads
 * on the UI thread. Load pre-fills the boxes from CsConst, and edits to the boxes are written to
 * Default.ini.
 */
using System;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmLoginCloud : Form
    {
        /// <summary>
        /// 上传用的线程
        /// </summary>
        private BackgroundWorker upLoadBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Built once when the form is created, from the sCloudServiceURL setting or the default
        /// host, with /api/Login appended.
        /// </summary>
        string strLoginURL = CloudSetting.Get("sCloudServiceURL", "https://cloudservice.example") + "/api/Login";

        string strLoginParam;
        string strEmail;
        /// <summary>
        /// Holds the trimmed password text as typed; it is sent as-is in the JSON payload and in
        /// the HTTPTransfer call.
        /// </summary>
        string strMD5Password;

        /// <summary>
        /// Reset to false before every attempt, so a success from an earlier attempt cannot open
        /// the cloud window for a later failed one.
        /// </summary>
        bool isLoginSuccee = false;

        public FrmLoginCloud()
        {
            InitializeComponent();
        }

        public FrmLoginCloud(bool bIsOnlyLogin)
        {
            InitializeComponent();
        }

        #region 按鈕
        //登入按鈕
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtEmail.Text.Trim() == "")
                {
                    DialogResult dr1 = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99399", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtEmail.Focus();
                    return;
                }
                if (txtPassword.Text.Trim() == "")
                {
                    DialogResult dr1 = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99398", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtPassword.Focus();
                    return;
                }
                // Stays disabled until the completion handler runs, so a second click or Enter
                // cannot start another worker while a request is running.
                btnLogin.Enabled = false;

                strEmail = txtEmail.Text.Trim();
                strMD5Password = txtPassword.Text.Trim();

                isLoginSuccee = false;
                // The anonymous type serializes to an object with Account and Password members,
                // e.g. {"Account":"a@b","Password":"pw"}.
                strLoginParam = new JavaScriptSerializer().Serialize(new { Account = strEmail, Password = strMD5Password });

                startBackground();
            }
            catch
            {
            }
        }

        //退出按鈕
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void startBackground()
        {
            // A new worker is made for each attempt, so the handlers are attached once to a fresh
            // instance and never pile up on one object.
            upLoadBackgroundWorker = new BackgroundWorker();
            upLoadBackgroundWorker.WorkerReportsProgress = true;
            upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(upLoadBackgroundWorker_DoWork);
            upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            upLoadBackgroundWorker.RunWorkerAsync();
        }

        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread; the flag is its only result, and any exception ends up in
            // e.Error, which the completion handler does not inspect.
            if (HTTPTransfer.PostMothsRENVETOCound(true, strLoginURL, strLoginParam, strEmail, strMD5Password))
            {
                isLoginSuccee = true;
            }
        }
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs on the UI thread after DoWork, so controls can be touched here.
                btnLogin.Enabled = true;
                if (isLoginSuccee)
                {
                    // Stores the untrimmed box text, while strEmail and strMD5Password hold the
                    // trimmed values.
                    CsConst.strUserEmail = txtEmail.Text;
                    CsConst.strUserPW = txtPassword.Text;

                    DialogResult dr1 = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99401", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    RENVETOCloud.CloudInfo CloudInfomationTmp = null;

                    for (int i = 0; i < CsConst.myCloundInfo.Count; i++)
                    {
                        // Picks the first stored cloud entry whose email and password both match
                        // the values just sent; if none match, no cloud window opens but the form
                        // still closes.
                        if (CsConst.myCloundInfo[i].strEmail == strEmail && CsConst.myCloundInfo[i].strPassword == strMD5Password)
                        {
                            CloudInfomationTmp = CsConst.myCloundInfo[i];
                            break;
                        }
                    }

                    if (CloudInfomationTmp != null)
                    {

                        FrmRENVETOClound frmr = new FrmRENVETOClound(strEmail, strMD5Password, CloudInfomationTmp);
                        frmr.LoaAllAccount(true);
                        frmr.Show();
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        //入口函数
        private void FrmLoginClound_Load(object sender, EventArgs e)
        {

            //讀取窗體語意(多語言顯示)
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            txtEmail.Text = CsConst.strUserEmail;
            txtPassword.Text = CsConst.strUserPW;
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Both text boxes use this handler, so Enter in either one runs the same checks as
                // the Login button.
                this.btnLogin_Click(null, null);
            }
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            IniFile myIni = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            myIni.IniWriteValue("UserInformation", "UserEmail", this.txtEmail.Text);
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            IniFile myIni = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            // Any edit to the password box clears the stored UserPassword entry to an empty string
            // instead of saving the new text.
            myIni.IniWriteValue("UserInformation", "UserPassword", "");
        }
    }



}
