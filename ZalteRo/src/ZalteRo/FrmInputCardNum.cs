/*
 * A reusable input dialog whose constructor picks the mode: hex digits, a bounded integer, or free
 * text, optionally checked against existing names or IDs. The constructors set mode flags, lists
 * and key filters. Load clears the shared results in CsConst and applies the caller's title and
 * label. OK validates the text and, if it passes, copies it into CsConst.mstrInputString and
 * CsConst.mstcurCardID, where the caller reads it after the dialog closes. Cancel clears both
 * values, so an empty result means nothing was entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmInputCardNum : Form
    {
        public FrmInputCardNum()
        {
            InitializeComponent();
            // Default mode accepts only hex digits, up to the six characters allowed by the
            // designer, which matches the 0-FFFFFF range shown in the label.
            this.txtCard.KeyPress += this.Hex_KeyPress;
        }
        /// <summary>
        /// 随便输入任何字符
        /// </summary>
        public FrmInputCardNum(string str1, string str2)
        {
            InitializeComponent();
            // No key filter is attached, so any character is accepted. MaxLength is raised from
            // the designer's 6 to 20.
            isStringInput = true;
            strText1 = str1;
            strText2 = str2;
            txtCard.MaxLength = 20;
        }
        public FrmInputCardNum(string str1, string str2,List<RoomInfo> temp)
        {
            InitializeComponent();
            isStringInput = true;
            strText1 = str1;
            strText2 = str2;
            // This overload keeps the designer's MaxLength of 6. OK rejects text that equals a
            // name already in this room list.
            RoomTemp = temp;
        }
        public FrmInputCardNum(string str1, string str2, List<FloorInfo> temp)
        {
            InitializeComponent();
            isStringInput = true;
            strText1 = str1;
            strText2 = str2;
            // On OK, text matching any floor name in this list is rejected as a duplicate.
            FloorTemp = temp;
            txtCard.MaxLength = 20;
        }
        public FrmInputCardNum(string str1, string str2,bool ischeckzonelist)
        {
            InitializeComponent();
            isStringInput = true;
            strText1 = str1;
            strText2 = str2;
            // When true, OK rejects text equal to any zone name in CsConst.myZoneList.
            isCheckZoneList = ischeckzonelist;
            txtCard.MaxLength = 20;
        }
        public FrmInputCardNum(int minnum, int maxnum)
        {
            InitializeComponent();
            isIntType = true;
            MinNum = minnum;
            MaxNum = maxnum;
            // Only digits and backspace get through. The MinNum..MaxNum range is checked in
            // txtCard_Leave, not per key.
            this.txtCard.KeyPress += this.Int_KeyPress;
        }
        public FrmInputCardNum(int minnum, int maxnum,string str1,string str2)
        {
            InitializeComponent();
            isIntType = true;
            // isIntAndHint makes Load append the range to the label. For example, strText2 "Zone"
            // with the range 1 to 255 shows "Zone(1-255)".
            isIntAndHint = true;
            MinNum = minnum;
            MaxNum = maxnum;
            strText1 = str1;
            strText2 = str2;
            this.txtCard.KeyPress += this.Int_KeyPress;
        }
        public FrmInputCardNum(bool isjusttext,int minnum, int maxnum)
        {
            InitializeComponent();
            isIntType = true;
            MinNum = minnum;
            MaxNum = maxnum;
            isJustShowText = isjusttext;

            this.txtCard.KeyPress += this.Int_KeyPress;

            // Builds a borderless one-line strip: the buttons are hidden, the label is docked left
            // at 100 px, and the box fills the rest at a height of 22. Without buttons, Enter
            // (txtCard_KeyDown) is the shown way to reach OK. Int_KeyPress swallows the Enter
            // character, so the multiline box gets no newline.
            P2.Visible = false;
            lbCard.AutoSize = false;
            txtCard.Multiline = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            lbCard.Dock = DockStyle.Left;
            lbCard.Width = 100;
            txtCard.Dock = DockStyle.Fill;
            this.Height = 22;
            this.ShowInTaskbar = false;
        }
        public FrmInputCardNum(int minnum, int maxnum, string str1, string str2,AdvanceGateway.renvetoAdvanceGatewayDeviceList temp)
        {
            InitializeComponent();
            isIntType = true;
            isIntAndHint = true;
            MinNum = minnum;
            MaxNum = maxnum;
            strText1 = str1;
            strText2 = str2;
            // With a scene list set, OK requires text that parses as a byte and rejects any value
            // already used as a zone ID in the list.
            mySceneList = temp;
            this.txtCard.KeyPress += this.Int_KeyPress;
        }

        public FrmInputCardNum(string strName)
        {
            InitializeComponent();
            // No flags, filter or lists are set here, so OK publishes whatever text is entered,
            // including empty text.
            lbCard.Text = strName;
        }
        private bool isIntType = false;
        private bool isIntAndHint = false;
        private bool isCheckZoneList = false;
        int MaxNum = 0;
        int MinNum = 0;
        bool isStringInput = false;
        string strText1 = "";
        string strText2 = "";
        AdvanceGateway.renvetoAdvanceGatewayDeviceList mySceneList;
        List<FloorInfo> FloorTemp;
        List<RoomInfo> RoomTemp;
        bool isJustShowText = false;
        /// <summary>
        /// set the label text
        /// </summary>
        /// <param name="txt"></param>
        public void setLable(string txt)
        {
            lbCard.Text = txt;
        }
        private void Hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes. Any other key not in this set is swallowed by
            // setting Handled.
            string strValid = "abcdefABCDEF1234567890";
            // 允许使用退格删除已输入字符

            if (e.KeyChar != (char)8)
            {
                if (strValid.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    e.Handled = true;
                }
            }

        }
        private void Int_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 ) e.Handled = false; else e.Handled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing both values tells the caller the dialog was cancelled. In the string modes,
            // OK cannot publish empty text because blank input is rejected.
            CsConst.mstrInputString = "";
            CsConst.mstcurCardID = "";
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in this order. The first one that fails shows a message looked up by
            // key from the INI file and returns, so the dialog stays open and the shared results
            // keep their cleared values.
            if (isStringInput)
            {
                if(txtCard.Text.Trim() =="")
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99334", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (isCheckZoneList)
            {
                if(CsConst.myZoneList != null)
                {
                    for (int i = 0; i < CsConst.myZoneList.Count; i++)
                    {
                        // The trimmed text is compared to the stored name without trimming the
                        // name, and the comparison is case-sensitive.
                        if (txtCard.Text.Trim() == ((ZoneProperty)CsConst.myZoneList[i]).strZoneName)
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99406", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
            }
            if(FloorTemp != null)
            {
                for (int i = 0; i < FloorTemp.Count; i++)
                {
                    if (txtCard.Text.Trim() == FloorTemp[i].strFloorName)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99326", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            if (RoomTemp != null)
            {
                for (int i = 0; i < RoomTemp.Count; i++)
                {
                    if (txtCard.Text.Trim() == RoomTemp[i].strRoomName)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99325", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            if (mySceneList != null)
            {
                byte bytInputID;
                // TryParse fails for empty, negative or too-large text such as "300".
                if (!byte.TryParse(txtCard.Text, out bytInputID))
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "00024", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                for (int i = 0; i < mySceneList.fileNameList.Count; i++)
                {
                    // The text is parsed as a byte, so this check assumes zone IDs of 0-255.
                    // Empty text or a value above 255 is rejected before this loop.
                    if (mySceneList.fileNameList[i].myUIDInfo.bytZoneID == bytInputID)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99406", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            // The untrimmed text is published, so leading or trailing spaces are kept even though
            // the duplicate checks compared the trimmed value.
            CsConst.mstrInputString = txtCard.Text;
            CsConst.mstcurCardID = txtCard.Text;
            Close();
        }

        private void FrmInputCardNum_Load(object sender, EventArgs e)
        {
            txtCard.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            // Resetting here means that closing through the title bar, which bypasses both
            // buttons, leaves empty results rather than values left over from an earlier dialog.
            CsConst.mstcurCardID = "";
            CsConst.mstrInputString = "";
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            // This runs after LoadControlsText, so the caller's title and label replace any text
            // that call applied.
            if (isStringInput)
            {
                this.Text = strText1;
                 lbCard.Text = strText2;
            }
            if(isIntAndHint)
            {
                this.Text = strText1;
                lbCard.Text = strText2 + "(" + MinNum.ToString() + "-" + MaxNum.ToString() + ")";
            }
        }

        private void txtCard_Leave(object sender, EventArgs e)
        {
            if(isIntType)
            {
                // A value outside the range only triggers a warning. Focus still moves on, and
                // btnOK_Click does not check the range itself.
                if(!HDLPF.IsRightNumStringMode(txtCard.Text,MinNum,MaxNum))
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "00024", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        private void txtCard_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Enter behaves like OK. The null arguments are harmless because btnOK_Click never
                // reads them.
                btnOK_Click(null,null);
             
            }
        }
    }
}
