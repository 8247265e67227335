/*
 * Lets the user view and edit the additional targets of one of six LEDs, chosen in cbO1, split
 * into an ON half and an OFF half by rbO1 and rbO2. Reading (tsbDown_Click) queues a request in
 * CsConst.MyUPload2DownLists when CsConst.MyEditMode is 1 and shows a modal FrmDownloadShow; when
 * that dialog closes, showLEDInfo fills the TargetsView grid from myHotelModule.LedTargetInfo.
 * Saving (saveLEDTargetsInfo) encodes every grid row with GetTargetDataFromView into
 * CsConst.TargetsBuf. BackGroundSaveTargets then queues a header and shows the dialog again, and
 * UploadTargetBuffer writes the same encoded rows back into the in-memory targets. The bIsReading
 * flag, shared by the handlers, stops selection changes from starting a new read while the form or
 * grid is being filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDoorbellAdditionalTarget : Form
    {
        /// <summary>
        /// Source and destination of the target lists; when it is null, showLEDInfo leaves the grid
        /// empty.
        /// </summary>
        private HotelModule myHotelModule;
        /// <summary>
        /// Written as the first byte of every request; bytDevID follows as the second.
        /// </summary>
        private byte bytSubID;
        private byte bytDevID;
        /// <summary>
        /// Written high byte first and also passed to TargetsView and SetParams; the value 3556
        /// shortens each half of the list to 8 rows.
        /// </summary>
        private int mywdDeviceType;
        /// <summary>
        /// Sent as two bytes, high first: 300 becomes 1, 44.
        /// </summary>
        public int myintDIndex { get; set; }
        /// <summary>
        /// True while the form or grid is being filled, so cbO1 and rbO1 change events return
        /// without reading.
        /// </summary>
        private bool bIsReading = false;
        /// <summary>
        /// Sent unchanged as the fifth byte of the read request.
        /// </summary>
        private int MyActivePage = 9;
        /// <summary>
        /// Placeholder only; the Load handler replaces it with a view built for mywdDeviceType and
        /// docks that one in pnlTarget.
        /// </summary>
        private TargetsView myTagetsView = new TargetsView();

        /// <summary>
        /// Leaves every field at its default, so myHotelModule is null and showLEDInfo only clears
        /// the grid.
        /// </summary>
        public FrmDoorbellAdditionalTarget()
        {
            InitializeComponent();
        }
        /// <summary>
        /// temp1 to temp5 are stored in order as module, subnet ID, device ID, device type and
        /// index; strname becomes the window title.
        /// </summary>
        public FrmDoorbellAdditionalTarget(HotelModule temp1, byte temp2, byte temp3, int temp4, int temp5,string strname)
        {
            InitializeComponent();

            myHotelModule = temp1;
            bytSubID = temp2;
            bytDevID = temp3;
            mywdDeviceType = temp4;
            myintDIndex = temp5;

            this.Text = strname;
        }

        /// <summary>
        /// Reloads the targets of the newly chosen LED unless the change came from code that set
        /// bIsReading.
        /// </summary>
        private void cbO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            tsbDown_Click(0);
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, and rbO1 and rbO2 share panel20, so
        /// switching between ON and OFF reloads once even though rbO2 has no handler.
        /// </summary>
        private void rbO1_CheckedChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            tsbDown_Click(0);
        }

        /// <summary>
        /// With CsConst.MyEditMode equal to 1 this reads from the device through the download
        /// dialog; in any other mode it only redisplays what myHotelModule already holds. bytTag is
        /// passed on as CsConst.MyUpload2Down, and only tag 0 refreshes the grid afterwards.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // A fresh list, so requests from an earlier read or save are not sent again.
                CsConst.MyUPload2DownLists = new List<Byte[]>();

                int LedID = 1;
                // LED numbers are 1-based: index 0 becomes LED 1, index 5 becomes LED 6.
                if (cbO1.SelectedIndex < 0) cbO1.SelectedIndex = 0;
                LedID = Convert.ToByte(cbO1.SelectedIndex + 1);
                // Nine bytes: subnet, device, type high, type low, page, index high, index low,
                // LED, 0. For type 3556 the type bytes are 13 and 228 (13 × 256 = 3328, 3556 −
                // 3328 = 228).
                byte[] tempMsg = new byte[] { bytSubID, bytDevID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), (byte)MyActivePage, (byte)(myintDIndex / 256), (byte)(myintDIndex % 256), (byte)LedID, 0 };
                CsConst.MyUPload2DownLists.Add(tempMsg);

                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow downloadshow = new FrmDownloadShow();
                // ShowDialog blocks, and the grid is refilled from FormClosing, so it shows
                // LedTargetInfo as it stands once the dialog's work has ended.
                if (bytTag == 0) downloadshow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                downloadshow.ShowDialog();
            }
            else
            {
                // No device read here; the grid is rebuilt from the data already held.
                if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
            }
        }
        /// <summary>
        /// Ignores both arguments, so it is also called directly with nulls.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            showLEDInfo();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Rows are cleared first, so a missing module or missing LED list leaves an empty grid
        /// rather than stale rows.
        /// </summary>
        private void showLEDInfo()
        {
            myTagetsView.dgvTarget.Rows.Clear();
            if (myHotelModule == null) return;
            if (myHotelModule.LedTargetInfo == null) return;

            // Set before rows are added and cleared only at the end, so grid changes cannot start
            // a read.
            bIsReading = true;
            for (int i = 0; i < myHotelModule.LedTargetInfo.Count; i++)
            {
                if (myHotelModule.LedTargetInfo[i] != null)
                {
                    // Every entry whose ID equals the selected LED number is shown; if two entries
                    // share an ID, both sets of rows are appended.
                    if (myHotelModule.LedTargetInfo[i].ID == Convert.ToByte(cbO1.SelectedIndex + 1))
                    {
                        List<UVCMD.ControlTargets> lstDevices = myHotelModule.LedTargetInfo[i].KeyTargets;
                        if (lstDevices != null)
                        {
                            // With neither radio button checked both stay 0 and no row passes the
                            // range test below.
                            int startnum = 0;
                            int endnum = 0;
                            if (rbO1.Checked)
                            {
                                // ON shows list positions 1 to 10, OFF positions 11 to 20; device
                                // type 3556 shows 1 to 8 and 11 to 18.
                                startnum = 1;
                                endnum = 10;
                                if (mywdDeviceType == 3556)
                                {
                                    endnum = 8;
                                }
                            }
                            else if (rbO2.Checked)
                            {
                                startnum = 11;
                                endnum = 20;
                                if (mywdDeviceType == 3556)
                                {
                                    endnum = 18;
                                }
                            }
                            // k is a 1-based list position; positions beyond the list's length are
                            // simply absent, e.g. a 15-item list under OFF shows positions 11 to
                            // 15.
                            for (int k = 1; k <= lstDevices.Count; k++)
                            {
                                if (k < startnum || k > endnum) continue;

                                UVCMD.ControlTargets ct = lstDevices[k - 1];
                                string strParamTypevalue = "";
                                // The type column shows a name looked up by RENVETOSysPF from the
                                // numeric Type; GetTargetDataFromView turns it back into the
                                // number.
                                strParamTypevalue = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(ct.Type));
                                //get params;
                                string strParam1Value = "0";
                                string strParam2Value = "0";
                                string strParam3Value = "0";
                                string strParam4Value = "0";
                                strParam1Value = ct.Param1.ToString();
                                strParam2Value = ct.Param2.ToString();
                                strParam3Value = ct.Param3.ToString();
                                strParam4Value = ct.Param4.ToString();
                                // SetParams can rewrite the type and all four parameter strings by
                                // ref, depending on the type and device type; the parsing in
                                // GetTargetDataFromView reverses these display forms.
                                RENVETOSysPF.SetParams(ref strParamTypevalue, ref strParam1Value, ref strParam2Value, ref strParam3Value, ref strParam4Value, mywdDeviceType);

                                // The first column is the grid's running row number, not the list
                                // position, so OFF row 1 stands for position 11; this is why
                                // GetTargetDataFromView and BackGroundSaveTargets add 10 when OFF
                                // is checked.
                                object[] obj = { myTagetsView.dgvTarget.RowCount + 1, ct.SubnetID.ToString(), ct.DeviceID.ToString(), strParamTypevalue, strParam1Value, strParam2Value, strParam3Value, strParam4Value };
                                myTagetsView.dgvTarget.Rows.Add(obj);
                            }
                        }
                    }
                }
            }
            // Called with false after the rows are added and before bIsReading is cleared.
            myTagetsView.setAllControlVisible(false);
            bIsReading = false;
        }

        /// <summary>
        /// Does nothing on an empty grid. Every row is encoded before any dialog opens, so an
        /// exception from a bad cell is shown in a message box and nothing is sent or copied.
        /// </summary>
        private void saveLEDTargetsInfo()
        {
            if (myTagetsView.dgvTarget.RowCount == 0) return;
            try
            {
                // The flag is reset and a new queue is created, so no rows from an earlier save
                // remain queued.
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<byte[]>();

                // Called before the cells are read, the same call made after filling in
                // showLEDInfo.
                myTagetsView.setAllControlVisible(false);
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    // Row order in the queue follows grid order.
                    byte[] TargetInfo = this.GetTargetDataFromView(i);
                    CsConst.TargetsBuf.Enqueue(TargetInfo);
                }

                BackGroundSaveTargets();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Builds one 30-byte header request; bytes 10 to 29 stay zero.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            CsConst.MyUPload2DownLists = new List<Byte[]>();
            byte[] DevParams = new byte[30];
            DevParams[0] = bytSubID;
            DevParams[1] = bytDevID;
            // 8236 is written as 32 and 44 (32 × 256 = 8192, remainder 44).
            int sunID = 8236;
            DevParams[2] = Convert.ToByte(sunID / 256);
            DevParams[3] = Convert.ToByte(sunID % 256);
            DevParams[4] = Convert.ToByte(mywdDeviceType / 256);
            DevParams[5] = Convert.ToByte(mywdDeviceType % 256);
            DevParams[6] = Convert.ToByte(myintDIndex / 256);
            DevParams[7] = Convert.ToByte(myintDIndex % 256);

            // Bytes 8 and 9 give the first and last list positions: 8 rows under ON give 1 and 8;
            // under OFF both get 10 added, giving 11 and 18.
            DevParams[8] = 1;
            DevParams[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
            if (rbO2.Visible && rbO2.Checked)
            {
                DevParams[8] = Convert.ToByte(DevParams[8] + 10);
                DevParams[9] = Convert.ToByte(DevParams[9] + 10);
            }

            CsConst.MyUPload2DownLists.Add(DevParams);

            // Tag 5 selects the save work in the dialog; its result is not checked, and
            // UploadTargetBuffer runs after it closes whatever the outcome.
            CsConst.MyUpload2Down = 5;
            FrmDownloadShow downloadshow = new FrmDownloadShow();
            downloadshow.ShowDialog();

            this.UploadTargetBuffer();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Finds the first LedTargetInfo entry whose ID is the selected LED, then re-encodes each
        /// grid row and copies its bytes into that entry's target with the matching ID.
        /// </summary>
        private void UploadTargetBuffer()
        {
            RENVETOButton hdbtn = null;
            for (int i = 0; i < myHotelModule.LedTargetInfo.Count; i++)
            {
                if (myHotelModule.LedTargetInfo[i] != null)
                {
                    if (myHotelModule.LedTargetInfo[i].ID == Convert.ToByte(cbO1.SelectedIndex + 1))
                    {
                        hdbtn = myHotelModule.LedTargetInfo[i];
                        break;
                    }
                }
            }
            if (hdbtn != null)
            {
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    byte[] TargetInfo = this.GetTargetDataFromView(i);
                    for (int j = 0; j < hdbtn.KeyTargets.Count; j++)
                    {
                        // Matched by the target's ID field, not its list index; a row whose
                        // position byte matches no target changes nothing, and only the first
                        // match is updated.
                        if (hdbtn.KeyTargets[j].ID == TargetInfo[1])
                        {
                            // Byte order follows GetTargetDataFromView: 2 type, 3 subnet, 4
                            // device, 5 to 8 parameters.
                            hdbtn.KeyTargets[j].Type = TargetInfo[2];
                            hdbtn.KeyTargets[j].SubnetID = TargetInfo[3];
                            hdbtn.KeyTargets[j].DeviceID = TargetInfo[4];
                            hdbtn.KeyTargets[j].Param1 = TargetInfo[5];
                            hdbtn.KeyTargets[j].Param2 = TargetInfo[6];
                            hdbtn.KeyTargets[j].Param3 = TargetInfo[7];
                            hdbtn.KeyTargets[j].Param4 = TargetInfo[8];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns nine bytes: 0 LED number, 1 list position, 2 control type, 3 subnet, 4 device, 5
        /// to 8 parameters. Any byte that no branch sets stays 0, including parameters whose text
        /// fails a range check or matches no known string.
        /// </summary>
        private byte[] GetTargetDataFromView(int rowIndex)
        {
            byte[] data = new byte[9];

            data[0] = Convert.ToByte(cbO1.SelectedIndex + 1);
            // The row number becomes the position; under OFF row 3 becomes 13, matching the
            // 11-to-20 range in showLEDInfo.
            data[1] = Convert.ToByte(myTagetsView.dgvTarget[0, rowIndex].Value.ToString());
            if (rbO2.Visible && rbO2.Checked)
            {
                data[1] = Convert.ToByte(data[1] + 10);
            }
            // Subnet and device columns must be plain numbers from 0 to 255, or Convert.ToByte
            // throws.
            data[3] = Convert.ToByte(myTagetsView.dgvTarget[1, rowIndex].Value.ToString());
            data[4] = Convert.ToByte(myTagetsView.dgvTarget[2, rowIndex].Value.ToString());
            data[2] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, rowIndex].Value.ToString()));
            string param1 = myTagetsView.dgvTarget[4, rowIndex].Value.ToString();
            string param2 = myTagetsView.dgvTarget[5, rowIndex].Value.ToString();
            string param3 = myTagetsView.dgvTarget[6, rowIndex].Value.ToString();
            string param4 = myTagetsView.dgvTarget[7, rowIndex].Value.ToString();

            // Text from the first "(" on is dropped, so "12(abc)" becomes "12" before parsing.
            if (param1.Contains("(")) param1 = param1.Split('(')[0].ToString();
            if (param2.Contains("(")) param2 = param2.Split('(')[0].ToString();
            if (param3.Contains("(")) param3 = param3.Split('(')[0].ToString();
            if (param4.Contains("(")) param4 = param4.Split('(')[0].ToString();
            // Each branch turns display strings back into bytes for one control type. Named values
            // are compared with strings read from the "public" section of CsConst.mstrINIDefault,
            // so a cell must equal that text exactly to be recognised.
            if (data[2] == 0x55 || data[2] == 0x56)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
            }
            else if (data[2] == 0x58)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(param1);
                // Only the two listed strings are recognised, giving 0 or 0xFF; any other text
                // leaves byte 6 at 0.
                if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) data[6] = 0;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) data[6] = 0xff;
            }
            else if (data[2] == 0x59)//SceneWithTime
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);

                // When param4 equals that INI string, bit 15 of the time is set: a time value of
                // 90 becomes 0x805A, stored as 0x80 then 0x5A.
                if (param4 == CsConst.mstrINIDefault.IniReadValue("public", "99878", ""))
                {
                    int timeValue = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                    timeValue |= 0x8000;
                    data[7] = Convert.ToByte(timeValue / 256);
                    data[8] = Convert.ToByte(timeValue % 256);
                }
                else
                {
                    // Without a colon in param3 the time bytes stay 0.
                    if (param3.Contains(":"))
                    {
                        int timeValue = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                        data[7] = Convert.ToByte(timeValue / 256);
                        data[8] = Convert.ToByte(timeValue % 256);
                    }
                }
            }
            else if (data[2] == 0x64)
            {
                // Type 0x64 is encoded as type 0x55 with byte 5 fixed at 0xFF, so the stored type
                // differs from the grid's type.
                data[2] = 0x55;
                data[5] = 0xff;
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
            }
            else if (data[2] == 0x65)
            {
                // Likewise 0x65 is encoded as 0x59 with byte 5 fixed at 0xFF; the time is split
                // high then low as in the 0x59 branch.
                data[2] = 0x59;
                data[5] = 0xff;
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                if (param3.Contains(":"))
                {
                    int timeValue = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                    data[7] = Convert.ToByte(timeValue / 256);
                    data[8] = Convert.ToByte(timeValue % 256);
                }
            }
            else if (data[2] == 0x5C)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(param1);
                if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00036", "")) data[6] = 0x00;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00037", "")) data[6] = 0x01;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00038", "")) data[6] = 0x02;
                else
                {
                    // The percent sign is stripped before parsing, and in this case byte 5 gets
                    // 0x10 added: param1 "3" becomes 0x13.
                    param2 = param2.Replace("%", "");
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                    if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(Convert.ToByte(param1) + 0x10);
                }
            }
            else if (data[2] == 0x5E)
            {
                // Two named values give 1 and 2; any other text gives 0.
                if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "99862", "")) data[5] = 0x01;
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "99863", "")) data[5] = 0x02;
                else data[5] = 0x00;
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
            }
            else if (data[2] == 0x5F)//panel control fun
            {
                // Byte 5 is a subtype number from RENVETOSysPF, and the branches below read param2
                // and param3 differently for each subtype.
                data[5] = Convert.ToByte(RENVETOSysPF.getIDFromPanelControlTypeString(param1));


                // For these subtypes param2 is one of two named values, mapped to 0 or 1.
                if (data[5] == 1 || data[5] == 11 || data[5] == 2 || data[5] == 12 ||
                    data[5] == 24 || data[5] == 3 || data[5] == 20)
                {
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) data[6] = 0x00;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) data[6] = 0x01;
                }
                else if (data[5] == 13 || data[5] == 14)
                {
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                }
                else if (data[5] == 16 || data[5] == 15 || data[5] == 17 || data[5] == 18)
                {
                    if (data[5] == 16)
                    {
                        // Subtype 16 accepts a number followed by the INI suffix, which is removed
                        // before parsing; two other named values give 0 and 0xFF.
                        if (param2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "00048", "")))
                        {
                            param2 = param2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                            if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                        }
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) data[6] = 0x00;
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) data[6] = 0xff;
                    }
                    else if (data[5] == 15)
                    {
                        if (param2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                        {
                            param2 = param2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                            if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                        }
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) data[6] = 0x00;
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) data[6] = 0xff;
                    }
                    else if (data[5] == 17)
                    {
                        // Subtype 17 checks 0xFF first; a number with the suffix is only parsed
                        // when the text has no "["; four named values give 0x65 to 0x68.
                        if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) data[6] = 0xff;
                        else if (param2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")) && !param2.Contains("["))
                        {
                            param2 = param2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                            if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                        }
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99868", "")) data[6] = 0x65;
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99869", "")) data[6] = 0x66;
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99870", "")) data[6] = 0x67;
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99871", "")) data[6] = 0x68;
                    }
                    else if (data[5] == 18)
                    {
                        if (param2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                        {
                            param2 = param2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                            if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                        }
                        else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) data[6] = 0x00;
                    }
                    // Shared by subtypes 15 to 18: param3 maps to 1 or 0 in byte 7.
                    if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00042", "")) data[7] = 0x01;
                    else if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) data[7] = 0x00;
                }
                else if (data[5] == 6)
                {
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00050", "")) data[6] = 0x00;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00051", "")) data[6] = 0x01;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00052", "")) data[6] = 0x02;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00053", "")) data[6] = 0x03;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00054", "")) data[6] = 0x04;
                }
                else if (data[5] == 5)
                {
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00060", "")) data[6] = 0x00;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00061", "")) data[6] = 0x01;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00062", "")) data[6] = 0x02;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00063", "")) data[6] = 0x03;
                }
                else if (data[5] == 9 || data[5] == 10 || data[5] == 22 || data[5] == 23)
                {
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                }
                else if (data[5] == 4 || data[5] == 7 || data[5] == 8 || data[5] == 19)
                {
                    // Unit letters are removed before parsing, so "24C" becomes 24.
                    if (param2.Contains("C")) param2 = param2.Replace("C", "");
                    if (param2.Contains("F")) param2 = param2.Replace("F", "");
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                }
                else if (data[5] == 21)
                {
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00070", "")) data[6] = 0x01;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00071", "")) data[6] = 0x02;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00072", "")) data[6] = 0x03;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00073", "")) data[6] = 0x04;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00074", "")) data[6] = 0x05;
                }
                else if (data[5] == 25 || data[5] == 26 || data[5] == 27 || data[5] == 28)
                {
                    param2 = param2.Replace("C", "");
                    param2 = param2.Replace("F", "");
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                }
                else if (data[5] == 29)
                {
                    param2 = param2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                }
                else if (data[5] == 30)
                {
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                }
                // Subtypes 20 to 28 except 24 take byte 7 from param3: a named value gives 0xFF,
                // otherwise a number from 0 to 255.
                if (data[5] >= 20 && data[5] <= 28 && data[5] != 24)
                {
                    if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                    {
                        data[7] = 0xff;
                    }
                    else
                    {
                        if (HDLPF.IsRightNumStringMode(param3, 0, 255))
                            data[7] = Convert.ToByte(param3);
                    }
                }
                // For subtypes 3 to 10, 12 and 19 byte 7 is set by Convert.ToByte on the whole
                // param3, so that cell must hold a number from 0 to 255.
                if ((data[5] >= 3 && data[5] <= 10) || data[5] == 19 || data[5] == 12)
                    data[7] = Convert.ToByte(param3);

            }
            else if (data[2] == 0x66)//curtain
            {
                // Byte 5 is numeric; ten named values in param2 map to 1 to 10 in byte 6.
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(param1);
                if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00080", "")) data[6] = 0x01;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00081", "")) data[6] = 0x02;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00082", "")) data[6] = 0x03;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00083", "")) data[6] = 0x04;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00084", "")) data[6] = 0x05;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00085", "")) data[6] = 0x06;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00086", "")) data[6] = 0x07;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00087", "")) data[6] = 0x08;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00088", "")) data[6] = 0x09;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00089", "")) data[6] = 0x0a;
            }
            else if (data[2] == 0x67)//RGB
            {
                // param1 selects a mode (1 to 8 in byte 5) and param2 an option within it, each
                // matched against its own INI keys.
                if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00091", ""))
                {
                    data[5] = 0x01;
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00101", "")) data[6] = 1;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00102", "")) data[6] = 2;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00103", "")) data[6] = 3;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00104", "")) data[6] = 4;
                }
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00092", ""))
                {
                    data[5] = 0x02;
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00111", "")) data[6] = 1;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00112", "")) data[6] = 2;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00113", "")) data[6] = 3;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00114", "")) data[6] = 4;
                }
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00093", ""))
                {
                    data[5] = 0x03;
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00121", "")) data[6] = 1;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00122", "")) data[6] = 2;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00123", "")) data[6] = 3;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00124", "")) data[6] = 4;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00125", "")) data[6] = 5;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00126", "")) data[6] = 6;
                    // Only options 3 and 6 of mode 3 carry a number in param3.
                    if (data[6] == 3 || data[6] == 6)
                    {
                        if (HDLPF.IsRightNumStringMode(param3, 0, 255)) data[7] = Convert.ToByte(param3);
                    }
                }
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00094", ""))
                {
                    data[5] = 0x04;
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00131", "")) data[6] = 1;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00132", "")) data[6] = 2;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00133", "")) data[6] = 3;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00134", "")) data[6] = 4;
                }
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00095", ""))
                {
                    data[5] = 0x05;
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00141", "")) data[6] = 1;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00142", "")) data[6] = 2;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00143", "")) data[6] = 3;
                    // For option 1, a param3 containing that INI text gives byte 7 = 3 and byte 8
                    // = 0x4F minus the number after the colon: ":10" gives 79 − 10 = 69, 0x45.
                    if (data[6] == 1)
                    {
                        if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00044", "")) data[7] = 0x01;
                        else if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00045", "")) data[7] = 0x02;
                        else if (param3.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99872", "")))
                        {
                            data[7] = 0x03;
                            if (param3.Contains(":"))
                            {
                                param3 = param3.Split(':')[1].ToString();
                                if (HDLPF.IsRightNumStringMode(param3, 0, 65535))
                                    data[8] = Convert.ToByte(0x4f - Convert.ToInt32(param3));
                            }
                        }
                    }
                    else if (data[6] == 2 || data[6] == 3)
                    {
                        if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00044", "")) data[7] = 0x01;
                        else if (param3 == CsConst.mstrINIDefault.IniReadValue("public", "00045", "")) data[7] = 0x02;
                    }
                }
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00096", ""))
                {
                    data[5] = 0x06;
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                    // Values up to 65535 are split high then low: 1000 becomes 3 and 232.
                    if (HDLPF.IsRightNumStringMode(param3, 0, 65535))
                    {
                        int Val = Convert.ToInt32(param3);
                        data[7] = Convert.ToByte(Val / 256);
                        data[8] = Convert.ToByte(Val % 256);
                    }
                }

                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00097", "") || param1 == CsConst.mstrINIDefault.IniReadValue("public", "00098", ""))
                {
                    // Modes 7 and 8 share parsing: a named value gives 0x40, "SD:n" gives n + 0x40
                    // with n from 0 to 63 (so "SD:5" gives 0x45), and "FTP:n" gives n + 0x80
                    // ("FTP:3" gives 0x83).
                    if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00097", "")) data[5] = 0x07;
                    if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "00098", "")) data[5] = 0x08;
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00047", "")) data[6] = 0x40;
                    else if (param2.Contains("SD"))
                    {
                        if (param2.Contains(":"))
                        {
                            if (HDLPF.IsRightNumStringMode(param2.Split(':')[1].ToString(), 0, 63))
                                data[6] = Convert.ToByte(Convert.ToInt32(param2.Split(':')[1].ToString()) + 0x40);
                        }
                    }
                    else if (param2.Contains("FTP"))
                    {
                        if (param2.Contains(":"))
                        {
                            if (HDLPF.IsRightNumStringMode(param2.Split(':')[1].ToString(), 0, 0xffff))
                                data[6] = Convert.ToByte(Convert.ToInt32(param2.Split(':')[1].ToString()) + 0x80);
                        }
                    }
                    // param3 is split high then low, as in mode 6.
                    if (HDLPF.IsRightNumStringMode(param3, 0, 65535))
                    {
                        int Val = Convert.ToInt32(param3);
                        data[7] = Convert.ToByte(Val / 256);
                        data[8] = Convert.ToByte(Val % 256);
                    }
                }
            }
            else if (data[2] == 0x57)//AC setting
            {
                // Byte 5 is numeric; two named values in param2 give 0 or 0xFF.
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[5] = Convert.ToByte(param1);
                if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) data[6] = 0x00;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) data[6] = 0xff;
            }
            else if (data[2] == 0x68)//cover control
            {
                // Each parameter holds an "a/b" pair: param1 "3/4" gives bytes 5 and 6 as 3 and 4,
                // param2 fills bytes 7 and 8; without a "/" those bytes stay 0.
                if (param1.Contains("/"))
                {
                    if (HDLPF.IsRightNumStringMode(param1.Split('/')[0].ToString(), 0, 0xff)) data[5] = Convert.ToByte(param1.Split('/')[0].ToString());
                    if (HDLPF.IsRightNumStringMode(param1.Split('/')[1].ToString(), 0, 0xff)) data[6] = Convert.ToByte(param1.Split('/')[1].ToString());
                }
                if (param2.Contains("/"))
                {
                    if (HDLPF.IsRightNumStringMode(param2.Split('/')[0].ToString(), 0, 0xff)) data[7] = Convert.ToByte(param2.Split('/')[0].ToString());
                    if (HDLPF.IsRightNumStringMode(param2.Split('/')[1].ToString(), 0, 0xff)) data[8] = Convert.ToByte(param2.Split('/')[1].ToString());
                }
            }
            else if (data[2] == 0x69)//security
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[5] = Convert.ToByte(param1);
                // Three named values give 0, 1 and 0xFF.
                if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99821", "")) data[6] = 0x00;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99822", "")) data[6] = 0x01;
                else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) data[6] = 0xff;//disable settings
            }
            else if (data[2] == 0x6C)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[5] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 0xff)) data[6] = Convert.ToByte(param2);
                if (HDLPF.IsRightNumStringMode(param3, 0, 0xff)) data[7] = Convert.ToByte(param3);
            }
            else if (data[2] == 0x6D)
            {
                // param3 goes to byte 6 and param2 to byte 7, the reverse of their column order.
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[5] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param3, 0, 0xff)) data[6] = Convert.ToByte(param3);
                if (HDLPF.IsRightNumStringMode(param2, 0, 0xff)) data[7] = Convert.ToByte(param2);
                if (HDLPF.IsRightNumStringMode(param4, 0, 0xff)) data[8] = Convert.ToByte(param4);
            }
            else if (data[2] == 0x6E)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[5] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 0xff)) data[6] = Convert.ToByte(param2);
            }
            else if (data[2] == 0x70)
            {
                // Two named values select 0 or 1; any other text leaves byte 5 at 0, and only mode
                // 1 reads params 2 to 4.
                if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "99643", "")) data[5] = 0x00;
                else if (param1 == CsConst.mstrINIDefault.IniReadValue("public", "99642", "")) data[5] = 0x01;
                if (data[5] == 0x01)
                {
                    // A named value gives 0xFF; otherwise param2 must be a number from 0 to 255.
                    if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "99638", "")) data[6] = 0xff;
                    else
                    {
                        if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[6] = Convert.ToByte(param2);
                    }
                    if (HDLPF.IsRightNumStringMode(param3, 0, 255)) data[7] = Convert.ToByte(param3);
                    if (HDLPF.IsRightNumStringMode(param4, 0, 255)) data[8] = Convert.ToByte(param4);
                }
            }
            return data;
        }

        /// <summary>
        /// Sets bIsReading so that filling cbO1 and selecting its first item do not trigger a read;
        /// the grid stays empty until Read is pressed or the selection changes.
        /// </summary>
        private void FrmDoorbellAdditionalTarget_Load(object sender, EventArgs e)
        {
            bIsReading = true;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            // Replaces the placeholder view with one built for this device type; anything done on
            // the old view is lost.
            myTagetsView = new TargetsView(mywdDeviceType);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
            myTagetsView.setInsertVisble(false);

            cbO1.Items.Clear();
            // Fills six LED names from INI keys 00270 to 00275, which gives the 1-to-6 LED numbers
            // used in the requests.
            for (int i = 0, Len = 6; i < Len; i++)
            {
                cbO1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0027" + i.ToString(), ""));
            }
            cbO1.SelectedIndex = 0;

            bIsReading = false;
        }
    

        /// <summary>
        /// The "Read" button: tag 0, so the grid is refreshed when the dialog closes.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// The "Save" button.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveLEDTargetsInfo();
        }

        /// <summary>
        /// Brings an already open FrmEasyDesign to the front and moves it to the right edge of the
        /// primary screen, or creates one inside a new FrmBorder if none is open.
        /// </summary>
        private void btnTargetCreat_Click(object sender, EventArgs e)
        {
            bool isExist = false;
            foreach (Form win in System.Windows.Forms.Application.OpenForms)
            {
                if (win.Name == "FrmEasyDesign")
                {
                    // Expects the found form's Parent to be a Panel whose Parent is a Form, and
                    // moves that outer form.
                    Form winBorder = (win.Parent as Panel).Parent as Form;
                    // Setting TopMost to true and then back to false raises the window above
                    // others without leaving it always on top.
                    winBorder.TopMost = true;
                    winBorder.WindowState = FormWindowState.Normal;
                    winBorder.Activate();
                    winBorder.TopMost = false;
                    isExist = true;
                    winBorder.Show();
                    if (winBorder.WindowState == FormWindowState.Minimized)
                        winBorder.WindowState = FormWindowState.Normal;
                    // Right-aligns the window on the primary screen and keeps its Y: a
                    // 600-pixel-wide window on a 1920-pixel screen goes to X = 1320.
                    winBorder.Location = new Point(Screen.PrimaryScreen.Bounds.Width - winBorder.Width, winBorder.Location.Y);
                    break;
                }
            }
            if (!isExist)
            {
                FrmEasyDesign win = new FrmEasyDesign();
                FrmBorder fw = new FrmBorder(win);
                fw.SetPicMain(win.Text);
                fw.Show();
                // Positioned from the inner form's width and location, set after Show so the
                // border window is already created.
                fw.Location = new Point(Screen.PrimaryScreen.Bounds.Width - win.Width, win.Location.Y);
            }
        }


    }
}
