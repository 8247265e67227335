/*
 * Runs a login panel: it takes an account and password, builds a signed login request, posts it to
 * the cloud on a background thread and shows the result on the form. The login click handler
 * checks the input, fills the shared CsConst.myAccountInfo and stores the serialized request in
 * strLoginParam, then starts the worker. The worker's DoWork reads that request and sets
 * isLoginSuccee and the token, and the completion handler reads the flag to update the label and
 * re-enable the button. The Register button opens a modal registration dialog, and when it closes
 * it can feed new credentials back and log in automatically.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace ZalteRo
{
    public class UserLogin : UserControl
    {
        /// <summary>
        /// Written by btnLogin_Click before the worker starts and read only inside DoWork, so it
        /// always holds the request for the current attempt.
        /// </summary>
        string strLoginParam;

        /// <summary>
        /// Reset to false before each attempt, set only by DoWork on a non-null response, and read
        /// by the completion handler.
        /// </summary>
        private bool isLoginSuccee = false;

        private DataGridViewImageColumn dataGridViewImageColumn1;

        private IContainer components = null;

        private Panel pnlHeat;

        private Panel P3;

        private Label lbEmail;

        public Button btnLogin;

        private Button btnRegiste;

        private TextBox txtPassword;

        private TextBox txtEmail;

        private Label lbPassword;

        private Panel P1;

        public Label lblUserEmail;

        /// <summary>
        /// Shared by all instances and replaced by a new worker on every login attempt.
        /// </summary>
        private static BackgroundWorker upLoadBackgroundWorker = new BackgroundWorker();

        public UserLogin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Prefills both fields from values held in CsConst.
        /// </summary>
        private void FrmProject_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            this.txtEmail.Text = CsConst.strUserEmail;
            this.txtPassword.Text = CsConst.strUserPW;
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Also called from frmTmp_FormClosed with null arguments, which works because neither
        /// argument is used.
        /// </summary>
        public void btnLogin_Click(object sender, EventArgs e)
        {
            if (this.txtEmail.Text == null || this.txtEmail.Text.Trim() == "")
            {
                DialogResult dialogResult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99399", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.txtEmail.Focus();
                return;
            }
            if (this.txtPassword.Text.Trim() == "")
            {
                DialogResult dialogResult2 = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99398", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.txtPassword.Focus();
            }
            else
            {
                // The button stays disabled until calculationWorker_RunWorkerCompleted re-enables
                // it, so a second request cannot start while one is running.
                this.btnLogin.Enabled = false;
                this.isLoginSuccee = false;
                CsConst.myAccountInfo.Account = this.txtEmail.Text;
                CsConst.myAccountInfo.Password = this.txtPassword.Text;
                CsConst.myAccountInfo.isSignIned = false;
                CloundStruct.LoginParam loginParam = new CloundStruct.LoginParam();
                loginParam.account = this.txtEmail.Text;
                loginParam.loginPwd = this.txtPassword.Text;
                loginParam.grantType = "password";
                loginParam.appKey = RenvetoMqttG2.APP_KEY;
                loginParam.timestamp = RenvetoMqttG2.GetTimestampInt();
                // The sign is filled last, after every other field is set, because GetLoginSign is
                // given the whole object.
                loginParam.sign = RENVETOSysPF.GetLoginSign(loginParam);
                this.strLoginParam = JsonConvert.SerializeObject(loginParam);
                this.startBackground();
            }
        }

        /// <summary>
        /// A fresh worker gets each handler attached exactly once; reusing one worker would add
        /// another pair of handlers on every login.
        /// </summary>
        private void startBackground()
        {
            UserLogin.upLoadBackgroundWorker = new BackgroundWorker();
            UserLogin.upLoadBackgroundWorker.WorkerReportsProgress = true;
            UserLogin.upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(this.upLoadBackgroundWorker_DoWork);
            UserLogin.upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.calculationWorker_RunWorkerCompleted);
            UserLogin.upLoadBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread. Any non-null result counts as success.
        /// </summary>
        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object obj = HttpHelper.GetObjectbyPostURLToCloundNew(RenvetoMqtt.NewMqttGetTokenURL, this.strLoginParam, CsConst.myAccountInfo);
            if (obj != null)
            {
                CsConst.myAccountInfo.isSignIned = true;
                // The untyped result is serialized and then deserialized to turn it into a
                // LoginParamRespone.
                CloundStruct.LoginParamRespone loginParamRespone = JsonConvert.DeserializeObject<CloundStruct.LoginParamRespone>(JsonConvert.SerializeObject(obj));
                // For example, an accessToken of "abc" is stored as "Bearer abc".
                CsConst.myAccountInfo.Token = "Bearer " + loginParamRespone.accessToken;
                this.isLoginSuccee = true;
            }
        }

        /// <summary>
        /// Runs after DoWork finishes. On success it closes the hosting FrmBorder, if there is one,
        /// and in both cases it shows a status text read from the INI under "Public". Exceptions
        /// are only written to debug output.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.isLoginSuccee)
                {
                    if (base.ParentForm is FrmBorder)
                    {
                        base.ParentForm.Close();
                    }
                    this.lblUserEmail.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99401", "");
                }
                else
                {
                    this.lblUserEmail.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03391", "");
                }
                this.btnLogin.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void btnRegiste_Click(object sender, EventArgs e)
        {
            // Cleared before the dialog opens, so a true value left over from an earlier
            // registration cannot trigger an automatic login.
            CsConst.bl1 = false;
            UserRegister uc = new UserRegister();
            FrmBorder frmBorder = new FrmBorder(uc);
            frmBorder.picMax.Visible = false;
            frmBorder.picMin.Visible = false;
            frmBorder.RemoveMouseMove();
            frmBorder.Width = uc.Width + frmBorder.pnlLeft.Width + frmBorder.pnlRight.Width;
            frmBorder.Height = uc.Height + frmBorder.pnlHead.Height + frmBorder.pnlDown.Height;
            frmBorder.FormClosed += new FormClosedEventHandler(this.frmTmp_FormClosed);
            frmBorder.ShowDialog();
        }

        /// <summary>
        /// Fires when the registration dialog closes. If registration set bl1, it copies
        /// mstrInputString and mstcurCardID into the fields and logs in at once.
        /// </summary>
        private void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CsConst.bl1)
            {
                this.txtEmail.Text = CsConst.mstrInputString;
                this.txtPassword.Text = CsConst.mstcurCardID;
                this.btnLogin_Click(null, null);
            }
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, saving the current account text under
            // UserInformation/UserEmail.
            IniFile iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
            iniFile.IniWriteValue("UserInformation", "UserEmail", this.txtEmail.Text);
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            IniFile iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
            // Writes an empty value, not the typed text, each time the password changes.
            iniFile.IniWriteValue("UserInformation", "UserPassword", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// P1, which holds the status label, and P3, which holds the fields and buttons, are both
        /// docked to the top inside pnlHeat, so P1 appears above P3.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.pnlHeat = new Panel();
            this.P3 = new Panel();
            this.lbEmail = new Label();
            this.btnLogin = new Button();
            this.btnRegiste = new Button();
            this.txtPassword = new TextBox();
            this.txtEmail = new TextBox();
            this.lbPassword = new Label();
            this.P1 = new Panel();
            this.lblUserEmail = new Label();
            this.pnlHeat.SuspendLayout();
            this.P3.SuspendLayout();
            this.P1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridViewImageColumn1.FillWeight = 90f;
            this.dataGridViewImageColumn1.HeaderText = "Synchronized";
            this.dataGridViewImageColumn1.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 141;
            this.pnlHeat.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHeat.Controls.Add(this.P3);
            this.pnlHeat.Controls.Add(this.P1);
            this.pnlHeat.Dock = DockStyle.Fill;
            this.pnlHeat.Location = new Point(0, 0);
            this.pnlHeat.Name = "pnlHeat";
            this.pnlHeat.Size = new Size(374, 162);
            this.pnlHeat.TabIndex = 1;
            this.P3.Controls.Add(this.lbEmail);
            this.P3.Controls.Add(this.btnLogin);
            this.P3.Controls.Add(this.btnRegiste);
            this.P3.Controls.Add(this.txtPassword);
            this.P3.Controls.Add(this.txtEmail);
            this.P3.Controls.Add(this.lbPassword);
            this.P3.Dock = DockStyle.Top;
            this.P3.Location = new Point(0, 40);
            this.P3.Name = "P3";
            this.P3.Size = new Size(372, 119);
            this.P3.TabIndex = 92;
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new Point(7, 12);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new Size(58, 17);
            this.lbEmail.TabIndex = 83;
            this.lbEmail.Text = "Account:";
            this.btnLogin.Font = new Font("Calibri", 10f);
            this.btnLogin.Location = new Point(90, 85);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(80, 26);
            this.btnLogin.TabIndex = 81;
            this.btnLogin.Tag = "0";
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnRegiste.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnRegiste.Location = new Point(179, 85);
            this.btnRegiste.Name = "btnRegiste";
            this.btnRegiste.Size = new Size(80, 26);
            this.btnRegiste.TabIndex = 82;
            this.btnRegiste.Tag = "1";
            this.btnRegiste.Text = "Register";
            this.btnRegiste.UseVisualStyleBackColor = true;
            this.btnRegiste.Click += new EventHandler(this.btnRegiste_Click);
            this.txtPassword.Location = new Point(90, 48);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(169, 24);
            this.txtPassword.TabIndex = 86;
            this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            this.txtEmail.Location = new Point(90, 9);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(169, 24);
            this.txtEmail.TabIndex = 84;
            this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new Point(7, 50);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new Size(65, 17);
            this.lbPassword.TabIndex = 85;
            this.lbPassword.Text = "Password:";
            this.P1.Controls.Add(this.lblUserEmail);
            this.P1.Dock = DockStyle.Top;
            this.P1.Location = new Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new Size(372, 40);
            this.P1.TabIndex = 90;
            this.lblUserEmail.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUserEmail.Location = new Point(90, 8);
            this.lblUserEmail.Name = "lblUserEmail";
            this.lblUserEmail.Size = new Size(169, 24);
            this.lblUserEmail.TabIndex = 80;
            this.lblUserEmail.Text = "Un login";
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.pnlHeat);
            this.Font = new Font("Calibri", 10f);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "UserLogic";
            base.Size = new Size(374, 162);
            base.Load += new EventHandler(this.FrmProject_Load);
            this.pnlHeat.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
