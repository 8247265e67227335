/*
 * Runs a three-step registration panel. Step 0 takes an account: an all-numeric account counts as
 * a phone number, and any other account must contain '@'. Step 1 checks an SMS code, and only
 * phone accounts go through it. Step 2 takes a password and submits the registration. Each button
 * handler checks its input, clears the request flags with setAllFalse, raises one of
 * isCheckAccount, isSendSMS, isCheckSMS or isRegister, and calls startBackground. DoWork then
 * posts JSON for the raised flag and records the outcome in a matching result flag.
 * RunWorkerCompleted branches on the same flags to move CurrentStep, switch panels or show an
 * INI-file message, and each panel visibility change resizes the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class UserRegister : UserControl
    {
        #region "变量"
        /// <summary>
        /// Each endpoint joins the value CloudSetting.Get returns for sDeveloperServerURL with a
        /// fixed path; the strings are built when the instance is created, so a later change to the
        /// setting does not reach an existing control.
        /// </summary>
        private string strSendSMS = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/FeerView/SignPhone";
        private string strCheckAccount = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/FeerView/IsExistingAccount";
        private string strCheckSMS = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/FeerView/ValidateSmsCode";
        private string strRegister = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/SignIn";

        /// <summary>
        /// 0 means account entry, 1 means SMS code entry (P3 shown), and 2 means password entry (P4
        /// and P6 shown); btnNext and btnBack branch on this value.
        /// </summary>
        private int CurrentStep = 0;
        /// <summary>
        /// Set by btnNext at step 0; it later decides whether a free account leads to the SMS step,
        /// which Company value is registered, and which success message appears.
        /// </summary>
        private bool isPhone = false;
        /// <summary>
        /// The four request flags choose what DoWork sends and which branch RunWorkerCompleted
        /// takes; setAllFalse clears them, and each caller resets its own result flag before
        /// starting the worker.
        /// </summary>
        private bool isCheckAccount = false;
        private bool isExistAccount = false;
        private bool isSendSMS = false;
        private bool isSendSMSSuccee = false;
        private bool isCheckSMS = false;
        private bool isCheckSMSSuccee = false;
        private bool isRegister = false;
        private bool isRegisterSuccee = false;

        /// <summary>
        /// Overwritten by every DoWork branch with the body it is about to post.
        /// </summary>
        private string strLoginParam = "";
        /// <summary>
        /// Seconds left before the code button works again; timer1 ticks every 1000 ms.
        /// </summary>
        private int WaitSendSMS = 60;

        /// <summary>
        /// The field is static, so all instances share it; startBackground assigns a fresh worker
        /// on each run, so handlers from earlier runs stay on the old worker.
        /// </summary>
        public static BackgroundWorker upLoadBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// One body type serves all four endpoints; each branch fills only its own fields, and
        /// Json.NET by default writes the unset ones as null or 0.
        /// </summary>
        public class JsonStringObject
        {
            public string Phone;
            public int Company;
            public string Account;
            public string Code;
            public string Password;
            public string Language;
            public int RegisterSoruce;
            public int AreaCode;
        }
        #endregion

        #region "构造函数"
        public UserRegister()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The handlers are bound to this instance; DoWork runs on a pool thread, and
        /// RunWorkerCompleted comes back through the synchronization context of the starting
        /// thread.
        /// </summary>
        private void startBackground()
        {
            upLoadBackgroundWorker = new BackgroundWorker();
            upLoadBackgroundWorker.WorkerReportsProgress = true;
            upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(this.upLoadBackgroundWorker_DoWork);
            upLoadBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.upLoadBackgroundWorker_ProgressChanged);
            upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.calculationWorker_RunWorkerCompleted);
            upLoadBackgroundWorker.RunWorkerAsync();
        }

        private void upLoadBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {

            }
            catch
            {

            }
        }

        /// <summary>
        /// The flags are tested in a fixed order and the first true one is acted on; the empty
        /// catch swallows any exception, so the completed handler sees whatever flags were set
        /// before the failure.
        /// </summary>
        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (isCheckAccount)
                {
                    JsonStringObject manParam = new JsonStringObject();
                    manParam.Account = txtAccount.Text.Trim();
                    manParam.Company = 0;
                    strLoginParam = JsonConvert.SerializeObject(manParam);

                    // A false reply from the existence check is recorded as an existing account; a
                    // true reply leaves isExistAccount false, and the flow moves on.
                    if (HTTPTransfer.PostMothsRENVETOCound(strCheckAccount, strLoginParam, false) == false)
                    {
                        isExistAccount = true;
                    }

                }
                else if (isSendSMS)
                {
                    JsonStringObject manParam = new JsonStringObject();
                    // The trimmed account is sent as Phone, so this request only makes sense on
                    // the phone path.
                    manParam.Phone = txtAccount.Text.Trim();
                    manParam.Company = 0;
                    strLoginParam = JsonConvert.SerializeObject(manParam);
                    if (HTTPTransfer.PostMothsRENVETOCound(strSendSMS, strLoginParam, false) == true)
                    {
                        isSendSMSSuccee = true;
                    }
                }
                else if (isCheckSMS)
                {
                    JsonStringObject manParam = new JsonStringObject();
                    manParam.Phone = txtAccount.Text.Trim();
                    manParam.Company = 0;
                    manParam.Code = txtCode.Text.Trim();
                    strLoginParam = JsonConvert.SerializeObject(manParam);

                    if (HTTPTransfer.PostMothsRENVETOCound(strCheckSMS, strLoginParam, false) == true)
                    {
                        isCheckSMSSuccee = true;
                    }
                }
                else if (isRegister)
                {
                    JsonStringObject manParam = new JsonStringObject();
                    manParam.Account = txtAccount.Text.Trim();
                    manParam.Password = txtPassword1.Text.Trim();
                    
                    // Id 0 sends English and id 1 sends Chinese; any other id leaves Language null
                    // in the body.
                    if (CsConst.iLanguageId == 0) manParam.Language = "English";
                    else if (CsConst.iLanguageId == 1) manParam.Language = "Chinese";

                    manParam.Company = 0;
                    // A phone account whose length is not 11 is registered with Company 4; for
                    // example "13800000000" keeps 0, while a 10-digit number gets 4. Non-phone
                    // accounts always send 0.
                    if (isPhone && manParam.Account.Length != 11)
                    {
                        manParam.Company = 4;
                    }

                    // RegisterSoruce and AreaCode are fixed at 0 and 86 for every registration.
                    manParam.RegisterSoruce = 0;
                    manParam.AreaCode = 86;


                    strLoginParam = JsonConvert.SerializeObject(manParam);

                    if (HTTPTransfer.PostMothsRENVETOCound(strRegister, strLoginParam, false) == true)
                    {
                        isRegisterSuccee = true;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The flag order matches DoWork, so this handles the request that was just sent; it runs
        /// where controls may be touched, and the empty catch hides any failure here.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (isCheckAccount)
                {
                    if (isExistAccount)
                    {
                        // btnNext locked the account box before the check; an existing account
                        // unlocks it again and keeps the wizard at step 0.
                        txtAccount.ReadOnly = false;
                        DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03392", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Phone accounts go to step 1 to enter a code. Other accounts skip the SMS
                        // step, go straight to step 2, and swap the Next panel for the Register
                        // panel.
                        if (isPhone)
                        {
                            CurrentStep = 1;
                            P3.Visible = true;
                            btnBack.Visible = true;
                        }
                        else
                        {
                            CurrentStep = 2;
                            P4.Visible = true;
                            btnBack.Visible = true;

                            P5.Visible = false;
                            P6.Visible = true;
                            
                        }
                    }
                }
                else if (isSendSMS)
                {
                    // On success, the 60-second countdown restarts, and btnCode stays disabled
                    // until the timer reaches zero. On failure, the button is enabled again so the
                    // user can retry.
                    if (isSendSMSSuccee)
                    {
                        WaitSendSMS = 60;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        btnCode.Enabled = true;
                        DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03394", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    
                }
                else if (isCheckSMS)
                {
                    // A valid code replaces P3 with P4 and moves from step 1 to step 2; a rejected
                    // code leaves the step unchanged.
                    if (isCheckSMSSuccee)
                    {
                        P3.Visible = false;
                        P4.Visible = true;
                        CurrentStep = 2;
                        btnBack.Visible = true;
                        // as the e-mail path: the Register button in place of Next
                        P5.Visible = false;
                        P6.Visible = true;
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03395", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else if (isRegister)
                {
                    if (isRegisterSuccee)
                    {
                        // Phone registrations copy the trimmed account and password into
                        // CsConst.mstrInputString and CsConst.mstcurCardID and set CsConst.bl1
                        // before the message. Neither branch changes panels or CurrentStep.
                        if (isPhone)
                        {
                            CsConst.mstrInputString = txtAccount.Text.Trim();
                            CsConst.mstcurCardID = txtPassword1.Text.Trim();
                            CsConst.bl1 = true;
                            DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03400", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03401", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                        
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03399", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// At step 0 it checks the account and starts the existence check; at step 1 it starts the
        /// code check. The account box stays read-only while the check runs, so the text sent later
        /// is the one that was checked.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentStep == 0)
                {
                    if (txtAccount.Text.Trim() == "")
                    {
                        DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03396", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // IsNumeric is applied to the untrimmed text. Any account that does not pass
                    // it must contain '@': "user@host" passes, while "user" is rejected with a
                    // warning.
                    isPhone = RENVETOSysPF.IsNumeric(txtAccount.Text);
                    if (!isPhone)
                    {
                        if (!txtAccount.Text.Contains("@"))
                        {
                            DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03402", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;

                        }
                    }

                    setAllFalse();
                    isExistAccount = false;
                    isCheckAccount = true;
                    // Only btnBack or an existing-account result makes the box editable again.
                    txtAccount.ReadOnly = true;
                }
                else if (CurrentStep == 1)
                {
                    if (txtCode.Text.Trim() == "")
                    {
                        DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "03397", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    setAllFalse();
                    isCheckSMS = true;
                    // The success flag is reset so that a true left over from an earlier check
                    // cannot advance the step.
                    isCheckSMSSuccee = false;
                }
                startBackground();

            }
            catch
            {

            }
           
        }
        
        private void btnRegedit_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed password must be 6 to 18 characters and must not pass
                // RENVETOSysPF.IsNumeric. For example, "abc12" (5 characters) is rejected.
                // Failure returns silently; the red hints come from the Leave handlers.
                if (txtPassword1.Text.Trim().Length < 6 || txtPassword1.Text.Trim().Length > 18 || RENVETOSysPF.IsNumeric(txtPassword1.Text.Trim()))
                {
                    return;
                }
                if (txtPassword2.Text.Trim() != txtPassword1.Text.Trim())
                {
                    return;
                }
                setAllFalse();
                isRegister = true;
                isRegisterSuccee = false;
                startBackground();
            }
            catch
            {

            }
          
        }

        /// <summary>
        /// The button is disabled before the request is sent, so it cannot be clicked again while
        /// the request or the countdown runs.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            setAllFalse();
            btnCode.Enabled = false;
            isSendSMS = true;
            isSendSMSSuccee = false;
            startBackground();
        }

        private void UserRegister_Load(object sender, EventArgs e)
        {
            // The prompt text from INI key 03393 fills the account box in light gray until the
            // first key is pressed; txtCode also gets the HDLPF.txt_KeyPress handler.
            txtAccount.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03393", "");
            txtAccount.ForeColor = Color.LightGray;

            txtCode.KeyPress += HDLPF.txt_KeyPress;
        }

        /// <summary>
        /// From either step this returns to step 0. From step 1 it also stops the countdown and
        /// restores the button text; from step 2 it brings back Next and hides Register.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentStep == 1)
                {
                    txtAccount.ReadOnly = false;
                    CurrentStep = 0;
                    btnBack.Visible = false;
                    P3.Visible = false;
                    timer1.Enabled = false;
                    btnCode.Enabled = true;
                    btnCode.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03403", "");
                }
                else if (CurrentStep == 2)
                {
                    txtAccount.ReadOnly = false;
                    CurrentStep = 0;
                    btnBack.Visible = false;
                    P4.Visible = false;
                    P5.Visible = true;
                    P6.Visible = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The value is shown first and then decremented, so a start of 60 shows 60 down to 1, and
        /// the button comes back on the 60th tick, about a minute later.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                btnCode.Text = WaitSendSMS.ToString();
                WaitSendSMS--;
                if (WaitSendSMS == 0)
                {
                    btnCode.Enabled = true;
                    btnCode.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03403", "");
                    timer1.Enabled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// It is wired to Leave despite its name: an account box left blank gets the gray prompt
        /// text back.
        /// </summary>
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtAccount.Text.Trim() == "")
                {
                    txtAccount.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03393", "");
                    txtAccount.ForeColor = Color.LightGray;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only the four request selectors are cleared; the result flags and isExistAccount are
        /// reset by each caller.
        /// </summary>
        private void setAllFalse()
        {
            isCheckAccount = false;
            isCheckSMS = false;
            isSendSMS = false;
            isRegister = false;
        }

        private void txtPassword1_Leave(object sender, EventArgs e)
        {
            // This is the same length and non-numeric test btnRegedit applies; the hint appears on
            // leaving the field and hides again in txtPassword1_Enter.
            if (txtPassword1.Text.Trim().Length < 6 || txtPassword1.Text.Trim().Length > 18 || RENVETOSysPF.IsNumeric(txtPassword1.Text.Trim()))
            {
                lbHint1.Visible = true;
            }
        }

        private void txtPassword2_Leave(object sender, EventArgs e)
        {
            // Both texts are trimmed before comparing, so "abc123" and "abc123 " count as equal.
            if (txtPassword2.Text.Trim() != txtPassword1.Text.Trim())
            {
                lbHint2.Visible = true;
            }
        }

        private void txtPassword2_Enter(object sender, EventArgs e)
        {
            lbHint2.Visible = false;
        }

        private void txtPassword1_Enter(object sender, EventArgs e)
        {
            lbHint1.Visible = false;
        }

        /// <summary>
        /// This handler is wired to VisibleChanged of P3 to P6 and sums the visible panel heights.
        /// The start (P5 only) gives 35+35+30=100; phone step 1 gives 35+35+35+30=135; step 2 gives
        /// 35+35+120+30=220.
        /// </summary>
        private void UserRegister_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.Height = P1.Height + P2.Height;
                if (P3.Visible) this.Height += P3.Height;
                if (P4.Visible) this.Height += P4.Height;
                if (P5.Visible) this.Height += P5.Height;
                if (P6.Visible) this.Height += P6.Height;
            }
            catch
            {

            }
        }

        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // If the box still holds the prompt text, the first keystroke clears it and sets black
            // text; KeyPress repeats this test.
            if (txtAccount.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03393", ""))
            {
                txtAccount.Text = "";
                txtAccount.ForeColor = Color.Black;
            }
        }

        private void txtAccount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtAccount.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03393", ""))
            {
                txtAccount.Text = "";
                txtAccount.ForeColor = Color.Black;
            }
        }
    }
}
