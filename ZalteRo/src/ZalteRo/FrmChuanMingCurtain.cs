/*
 * Provides a settings and test window for one curtain motor, addressed by a subnet and device ID
 * parsed from its display name. On first show, and on Read, it queues a download through
 * FrmDownloadShow and, once that dialog closes, copies the Curtain object's parameter byte into
 * the checkboxes and radio buttons. Editing those controls changes only the in-memory Curtain
 * until Save queues an upload, while the action buttons send one-off command frames through
 * CsConst.mySends. Which controls are shown and which frame layout is used depend on which
 * CurtainDeviceType list contains the device type. The isRead flag stops control events from
 * writing back while values are being loaded into the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO.Ports;

namespace ZalteRo
{
    public partial class FrmChuanMingCurtain : Form
    {
        /// <summary>
        /// Designer-only constructor: the device type stays -1 and oCurtain stays null, so any
        /// handler that reads oCurtain would fail.
        /// </summary>
        public FrmChuanMingCurtain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The shared curtain data: read and written by showParamInfo and the change handlers, and
        /// passed to the transfer dialog through the device index.
        /// </summary>
        Curtain oCurtain = null;
        String MyDevName = null;
        byte SubNetID = 0;
        byte DevID = 0;
        /// <summary>
        /// Index of this device in the program's device list; it is sent as two bytes, high then
        /// low, in the transfer descriptor.
        /// </summary>
        int _myintDIndex = -1;
        public int myintDIndex
        {
            get { return _myintDIndex; }
            set { _myintDIndex = value; }
        }
        int mywdDeviceType = -1;

        public FrmChuanMingCurtain(Curtain oCur, String strName, int intDIndex, int wdDeviceType)
        {
            InitializeComponent();
            MyDevName = strName;
            oCurtain = oCur;
            myintDIndex = intDIndex;
            // The text before the first backslash must be "subnet-device", e.g. "1-25\Hall" gives
            // SubNetID 1 and DevID 25; a part that is missing, not numeric or above 255 throws
            // here.
            String StrSubNet = strName.Split('\\')[0].ToString();
            mywdDeviceType = wdDeviceType;
            SubNetID = Convert.ToByte(StrSubNet.Split('-')[0]);
            DevID = Convert.ToByte(StrSubNet.Split('-')[1]);

            this.tsl3.Text = strName;
            this.Text = strName;
        }

        /// <summary>
        /// True while showParamInfo is setting controls, so their CheckedChanged handlers return
        /// without changing oCurtain or sending anything.
        /// </summary>
        bool isRead = false;

        private void FrmChuanMingCurtain_Load(object sender, EventArgs e)
        {
            // The list ends up with 104 entries: three fixed commands read from the INI file at
            // indexes 0 to 2, then "0 %" to "100 %" at indexes 3 to 103; btnTest_Click relies on
            // this split.
            this.cbTest.Items.Clear();
            cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
            cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
            cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
            for (int i = 0; i <= 100; i++) cbTest.Items.Add(i.ToString() + " %");
            cbTest.SelectedIndex = 0;
            // Roller types hide drag start and show the five momentary buttons; the WeiShiDa block
            // below runs afterwards, so its settings override these for a type found in both
            // lists.
            if (CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType))
                chbDrag.Visible = false;
            btnP1.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP2.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP3.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP4.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP5.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnReset.Visible = CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(mywdDeviceType);
            if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
            {
                // WeiShiDa motors report no length values, so the length labels are hidden and the
                // buttons get INI-loaded captions for that motor's command set.
                lb1Value.Visible = lb2.Visible = lb3.Visible = lb4.Visible = lb3Value.Visible = lb4Value.Visible = false;
                btnP1.Visible= btnP2.Visible= btnP3.Visible= rb3.Visible= btnReset.Visible = true;

                btn1.Text = CsConst.mstrINIDefault.IniReadValue("CurtainMotor", "00001", "");
                btnP1.Text = CsConst.mstrINIDefault.IniReadValue("CurtainMotor", "00002", "");
                btn2.Text = CsConst.mstrINIDefault.IniReadValue("CurtainMotor", "00003", "");
                btnP2.Text = CsConst.mstrINIDefault.IniReadValue("CurtainMotor", "00004", "");
                btn4.Text= CsConst.mstrINIDefault.IniReadValue("CurtainMotor", "00005", "");
                btnP3.Text = CsConst.mstrINIDefault.IniReadValue("CurtainMotor", "00006", "");
            }
        }

        /// <summary>
        /// Tag 0 downloads from the device and refreshes the controls afterwards; tag 1 uploads and
        /// does not refresh. In view mode nothing is sent, and tag 0 just shows the values already
        /// held in oCurtain.
        /// </summary>
        private void tslRead_Click(Byte bytTag)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                String StrSubNet = this.MyDevName.Split('\\')[0].ToString();
                Byte SubNetID = Byte.Parse(StrSubNet.Split('-')[0]);
                Byte DevID = Byte.Parse(StrSubNet.Split('-')[1]);

                // Seven-byte descriptor: subnet, device, type high and low byte, 0, index high and
                // low byte. For example, type 9704 with index 3 gives 37, 232 and 0, 3, since 9704
                // = 37 * 256 + 232.
                Byte[] bytDIndex = new Byte[] { SubNetID, DevID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), 0, (byte)(this.myintDIndex / 256), (byte)(this.myintDIndex % 256) };
                CsConst.MyUPload2DownLists.Add(bytDIndex);
                // The descriptor list and the direction tag are left in CsConst shared state
                // before the modal dialog is opened.
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow myFrmDownloadShow = new FrmDownloadShow();
                // The refresh is attached to FormClosing so that it runs only after the modal
                // transfer has finished.
                if (bytTag == 0)
                    myFrmDownloadShow.FormClosing += UpdateDisplayInformationAccordingly;
                myFrmDownloadShow.ShowDialog();
            }
            else//查看模式不需要再次读取
            {
                if (bytTag == 0)
                    UpdateDisplayInformationAccordingly(null,null);
            }
        }

        /// <summary>
        /// After the modal dialog closes, this fills the controls and then switches TopMost on and
        /// off so the window comes back to the front without staying on top.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            showParamInfo();
            Cursor.Current = Cursors.Default;
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }

        private void showParamInfo()
        {
            isRead = true;
            // Bit 0 of the first parameter byte is drag start and bit 1 is the run direction; rb3
            // is never selected from this byte.
            if (RENVETOSysPF.GetBit(oCurtain.arayChuangMingMotelParam[0], 0) == 1)
                chbDrag.Checked = true;
            else
                chbDrag.Checked = false;
            if ( RENVETOSysPF.GetBit(oCurtain.arayChuangMingMotelParam[0], 1) == 1 )
                rb2.Checked = true;
            else
                rb1.Checked = true;
            // Only device type 9704 shows the LED checkbox. Because isRead is still true here,
            // setting Checked does not send the LED command.
            if (mywdDeviceType == 9704)
            {
                chkbLED.Visible = true;
                chkbLED.Checked = oCurtain.isCurtainLedEnable;
            }
            isRead = false;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            tslRead_Click(0);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The upload is queued first, with the parameters already changed by the control
            // handlers. WeiShiDa motors then also get a separate frame [5, drag] on code 28728,
            // where the second byte is 1 only when drag start is checked.
            tslRead_Click(1);
            if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
            {
                Byte[] bytDataS = new Byte[2];
                bytDataS[0] = 5;
                if (chbDrag.Checked)
                {
                    bytDataS[1] = 1;
                }
                // IsCheckParam1 and bytParam1 are set before each 28728 send and IsCheckParam1 is
                // cleared again if the send fails; every WeiShiDa command in this form follows the
                // same pattern.
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bytDataS[0];
                if (CsConst.mySends.AddBufToSndList(bytDataS, 28728, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                }
            }
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                // The default payload is [0, 1, 0] on code 28724; WeiShiDa motors instead get [1,
                // 1] on code 28728.
                Byte[] bytDataS = new Byte[3];
                bytDataS[1] = 1;
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    bytDataS = new Byte[2];
                    bytDataS[0] = 1;
                    bytDataS[1] = 1;

                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bytDataS[0];
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28728, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                }
                else
                {
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28724, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                }    
                Cursor.Current = Cursors.Default;
            }
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                // The default payload becomes [0, 2, 0] on code 28724; WeiShiDa motors get [2, 1]
                // on code 28728.
                Byte[] bytDataS = new Byte[3];
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    bytDataS = new Byte[2];
                    bytDataS[0] = 2;
                    bytDataS[1] = 1;

                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bytDataS[0];
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28728, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                }
                else
                {
                    bytDataS[1] = 2;
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28724, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                // Payload [0, 0, 2] on code 28724, with no WeiShiDa variant; the button that calls
                // this is hidden in the designer.
                Byte[] bytDataS = new Byte[3];
                bytDataS[2] = 2;
                if (CsConst.mySends.AddBufToSndList(bytDataS, 28724, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(10);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handler for btn4. The default payload is [0, 0, 4] on code 28724; WeiShiDa motors get
        /// [3, 1] on code 28728.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                Byte[] bytDataS = new Byte[3];
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    bytDataS = new Byte[2];
                    bytDataS[0] = 3;
                    bytDataS[1] = 1;

                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bytDataS[0];
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28728, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                    }
                }
                else
                {
                    bytDataS[2] = 4;
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28724, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                }               
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the other command buttons, this runs in any edit mode and ignores whether the
        /// send succeeds. Type 9704 gets an extra third byte, which is 0 for a percentage and 1 for
        /// a fixed command.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Byte[] bytDataS = new Byte[2];
            if (mywdDeviceType == 9704)
            {
                bytDataS = new Byte[3];
            }
            // Percentage entries start at index 3. For "37 %" the percent sign is removed, leaving
            // "37 ", which Convert.ToByte accepts because trailing spaces are allowed, so the
            // payload is [17, 37].
            if (cbTest.SelectedIndex > 2)
            {
                bytDataS[0] = 17;
                String strTmp= cbTest.Text;
                strTmp= strTmp.Replace("%","");
                bytDataS[1] = Convert.ToByte(strTmp);
                if (mywdDeviceType == 9704)
                {
                    bytDataS[2] = 0;
                }
            }
            else
            {
                // For indexes 0 to 2, the index itself is sent after the 1, e.g. index 2 gives [1,
                // 2].
                bytDataS[0] = 1;
                bytDataS[1] = Convert.ToByte(cbTest.SelectedIndex);
                if (mywdDeviceType == 9704)
                {
                    bytDataS[2] = 1;
                }
            }
            CsConst.mySends.AddBufToSndList(bytDataS, 58336, SubNetID, DevID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP);
            Cursor.Current = Cursors.Default;
        }

        private void btnrefence_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                // Type 9704 gets [17, 0, 0] and other types get [17]; the same array is reused for
                // the 28726 request below.
                Byte[] bytDataS = new Byte[1];
                if (mywdDeviceType == 9704)
                {
                    bytDataS = new Byte[3];
                }
                bytDataS[0] = 17;
                if (CsConst.mySends.AddBufToSndList(bytDataS, 58338, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                {
                    // Byte 26 of the reply is shown as a percentage when it is 100 or less; the
                    // two special values 221 and 238 are shown as INI strings, and any other value
                    // leaves the label unchanged.
                    if (CsConst.myReceiveTmp.myRevBuf[26] <= 100)
                    {
                        lb2Value.Text = CsConst.myReceiveTmp.myRevBuf[26].ToString() + "%";
                    }
                    else if (CsConst.myReceiveTmp.myRevBuf[26] == 221)
                    {
                        lb2Value.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99905", "");
                    }
                    else if (CsConst.myReceiveTmp.myRevBuf[26] == 238)
                    {
                        lb2Value.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99906", "");
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                else 
                {
                    Cursor.Current = Cursors.Default;
                    return; 
                }
                // Non-WeiShiDa motors are also asked for lengths. Each length is a big-endian pair
                // of bytes, e.g. bytes 1 and 44 give 1 * 256 + 44 = 300, shown as "300(CM)".
                if (!CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28726, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        lb1Value.Text = (CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]).ToString() + "(CM)";
                        lb3Value.Text = (CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28]).ToString() + "(CM)";
                        lb4Value.Text = (CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30]).ToString() + "(CM)";
                        HDLUDP.TimeBetwnNext(10);
                    }
                }
                else
                {
                    // WeiShiDa motors get a second 58338 request with payload [1], and its reply
                    // is not displayed.
                    bytDataS = new Byte[1];
                    bytDataS[0] = 1;
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 58338, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shared by all three radio buttons. WinForms raises CheckedChanged on both the button
        /// being cleared and the one being checked, but this reads the final state, so both calls
        /// store the same value.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            if (rb1.Checked)
            {
                // WeiShiDa motors keep the direction as bytInvert 0, 1 or 2; other motors keep
                // only bit 1 of the parameter byte, so rb3 has no effect for them.
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    oCurtain.bytInvert = 0;
                }
                else
                {
                    oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.ClearBit(oCurtain.arayChuangMingMotelParam[0], 1);
                }
            }
            else if (rb2.Checked)
            {
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    oCurtain.bytInvert = 1;
                }
                else
                {
                    oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.SetBit(oCurtain.arayChuangMingMotelParam[0], 1);
                }
            }
            else if (rb3.Checked)
            {
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    oCurtain.bytInvert = 2;
                }
            }
        }

        /// <summary>
        /// Changes only bit 0 of the parameter byte held in memory; nothing reaches the device
        /// until Save.
        /// </summary>
        private void chbDrag_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            if (chbDrag.Checked)
            {
                oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.SetBit(oCurtain.arayChuangMingMotelParam[0], 0);
            }
            else
            {
                oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.ClearBit(oCurtain.arayChuangMingMotelParam[0], 0);
            }
        }

        /// <summary>
        /// Reads the device as soon as the window first appears, so the controls start from the
        /// device's current values in edit mode.
        /// </summary>
        private void FrmChuanMingCurtain_Shown(object sender, EventArgs e)
        {
            tslRead_Click(0);
        }

        private void btnP1_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                Byte[] bytDataS = new Byte[3];
                int intTmp;
                // The Tag strings from the designer (4, 5, 2, 3, 6) decide the command.
                intTmp = Convert.ToInt32( ( sender as Button).Tag);
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    bytDataS = new Byte[2];
                    // WeiShiDa mapping: Tag 4 gives 1, Tag 5 gives 2 and Tag 2 gives 3, with the
                    // second byte 0. Tags 3 and 6 leave the first byte at 0.
                    if (intTmp == 4) bytDataS[0] = 1;
                    else if (intTmp == 5) bytDataS[0] = 2;
                    else if (intTmp == 2) bytDataS[0] = 3;
                    bytDataS[1] = 0;

                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bytDataS[0];
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28728, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                }
                else
                {
                    // Other motors send [0, b, 0], where b is a zero byte passed to SetBit with
                    // the Tag as the bit position.
                    bytDataS[1] = RENVETOSysPF.SetBit(bytDataS[1], intTmp);
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28724, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// 初始化窗帘
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(mywdDeviceType))
                {
                    Byte[] bytDataS = new Byte[2];
                    bytDataS[0] = 6;
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bytDataS[0];
                    if (CsConst.mySends.AddBufToSndList(bytDataS, 28728, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                }
                else
                {
                    // The flag is raised only around the parameterless 32854 send and lowered on
                    // every path: after success, on failure and in the catch.
                    CsConst.isCheckF5orF8 = true;
                    if (CsConst.mySends.AddBufToSndList(null, 32854, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                    }
                    CsConst.isCheckF5orF8 = false;
                }
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                // Any exception is swallowed here, and the cursor is not reset on this path.
                CsConst.isCheckF5orF8 = false;
            }
        }
        /// <summary>
        /// LED状态改变
        /// </summary>
        private void chkbLED_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the drag and direction settings, the LED setting is sent as soon as the box
            // changes, as [1, 1] or [1, 0] on code 56124, with isCheckF5orF8 raised only for the
            // duration of the send.
            if (isRead) return;

            if (CsConst.MyEditMode == editModes.Edit)//1是编辑
            {
                Cursor.Current = Cursors.WaitCursor;
                Byte[] bytDataS = new Byte[2];
                bytDataS[0] = 1; bytDataS[1] = 1;
                CsConst.isCheckF5orF8 = true;
                if (!chkbLED.Checked)
                {
                    bytDataS[1] = 0;
                }
                if (CsConst.mySends.AddBufToSndList(bytDataS, 56124, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(10);
                }
                CsConst.isCheckF5orF8 = false;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
