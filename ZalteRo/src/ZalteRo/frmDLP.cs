using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Device.Location;
using System.Data.OleDb;
using System.Diagnostics;
using AutoMapper;
using Newtonsoft.Json;
namespace ZalteRo
{
    public partial class frmDLP : Form
    {

        #region 右击菜单“粘贴”
        /// <summary>
        /// Pastes clipboard rows held in CsConst.RowObj as targets of the key selected in dgvKey,
        /// after the user confirms. Each row becomes a 9-byte target buffer, and the first iCount
        /// buffers go into CsConst.TargetsBuf. A 30-byte header goes into
        /// CsConst.MyUPload2DownLists, CsConst.MyUpload2Down is set to 5, and FrmDownloadShow is
        /// then shown modally. Cancelling the confirmation leaves CsConst untouched.
        /// </summary>
        private void tsmPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid means there is no current row to paste onto, so it exits before
                // dgvKey.CurrentRow is read below.
                if (dgvKey.RowCount <= 0) return;
                // With nothing copied, the user sees the localized text under key 99439 and
                // nothing else changes.
                if (CsConst.RowObj == null || CsConst.RowObj.Count == 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99439", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                // MaxValue is the number of keys on one page for this device type. It turns a page
                // and row pair into a flat key position.
                int MaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                // The selected key's position is (page - 1) * MaxValue + row index, zero-based.
                // For example, page 2, MaxValue 8 and row 3 give PanelKey[11].
                RENVETOButton mMyRENVETOScene = oPanel.PanelKey[((CurrentSelLightPage - 1) * MaxValue) + dgvKey.CurrentRow.Index];
                // iCount is how many targets the key's mode can hold. It stays 1 for any mode the
                // chain below does not list, such as 12 or 20.
                int iCount = 1;
                int NNN = 0;
                // The mode ranges are: 0, 1, 2, 3, 6, 8, 10 and 15 hold one target; 4, 5 and 7
                // hold 99; 9, 11, 16, 17 and 21 hold 49; 18 and 19 hold 24.
                if (mMyRENVETOScene.Mode == 0 || mMyRENVETOScene.Mode == 1 || mMyRENVETOScene.Mode == 2 || mMyRENVETOScene.Mode == 3 || mMyRENVETOScene.Mode == 6 || mMyRENVETOScene.Mode == 15 || mMyRENVETOScene.Mode == 8 || mMyRENVETOScene.Mode == 10)
                {
                    iCount = 1;
                }
                else if (mMyRENVETOScene.Mode == 4 || mMyRENVETOScene.Mode == 5 || mMyRENVETOScene.Mode == 7)
                {
                    iCount = 99;
                }
                else if (mMyRENVETOScene.Mode == 9 || mMyRENVETOScene.Mode == 11 || mMyRENVETOScene.Mode == 16 || mMyRENVETOScene.Mode == 17)
                {
                    iCount = 49;
                }
                else if (mMyRENVETOScene.Mode == 18 || mMyRENVETOScene.Mode == 19)
                {
                    iCount = 24;
                }
                else if (mMyRENVETOScene.Mode == 21)
                {
                    iCount = 49;
                }
                // NNN is the smaller of capacity and clipboard size. For example, mode 9 (49) with
                // 60 copied rows gives 49, and 3 copied rows gives 3.
                if (iCount >= CsConst.RowObj.Count) NNN = CsConst.RowObj.Count; else NNN = iCount;

                // The confirmation text lists the 1-based key number, the mode name, the capacity
                // and the clipboard count, then the INI format string with NNN. The mode name is
                // read from section keyMode under "000" plus the two-digit mode, so mode 5 reads
                // key "00005".
                string Msg = CsConst.mstrINIDefault.IniReadValue("Public", "99437", "") + ":" + (((CurrentSelLightPage - 1) * MaxValue) + (dgvKey.CurrentRow.Index + 1)).ToString() + "\r\n" +
                       CsConst.mstrINIDefault.IniReadValue("Public", "99438", "") + ":" + CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + mMyRENVETOScene.Mode.ToString("D2"), "") + "\r\n" +
                           CsConst.mstrINIDefault.IniReadValue("Public", "99436", "") + ":" + iCount.ToString() + "\r\n" +
                           CsConst.mstrINIDefault.IniReadValue("Public", "99435", "") + ":" + CsConst.RowObj.Count.ToString() + "\r\n" +
                           string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99434", ""), NNN.ToString());
                // Only OK proceeds. Cancel leaves TargetsBuf and the upload lists as they were.
                if (MessageBox.Show(Msg, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // A new queue replaces any earlier one, so targets from a previous paste are
                    // never carried over.
                    CsConst.TargetsBuf = new Queue<byte[]>();
                    // Every clipboard row is converted, but only those with i < iCount are queued
                    // at the end of the loop.
                    for (int i = 0; i < CsConst.RowObj.Count; i++)
                    {
                        // Bytes not set by the branch for a control type stay 0. So a text that
                        // matches no known choice is encoded as 0.
                        byte[] TargetBuf = new byte[9];
                        // Byte 0 is the 1-based key number, the same sum as above plus one.
                        // Convert.ToByte throws when it passes 255, and the catch below then ends
                        // the whole paste.
                        TargetBuf[0] = Convert.ToByte(((CurrentSelLightPage - 1) * MaxValue) + (dgvKey.CurrentRow.Index + 1));
                        // Byte 1 is the 1-based sequence number of the target within the key,
                        // taken from the clipboard row order.
                        TargetBuf[1] = Convert.ToByte(i + 1);
                        // Columns 1 and 2 are copied as plain numbers into bytes 3 and 4. Column 3
                        // is a control type name turned into its numeric id for byte 2.
                        string xx = CsConst.RowObj[i][1].ToString();
                        string yy = CsConst.RowObj[i][2].ToString();
                        TargetBuf[2] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(CsConst.RowObj[i][3].ToString()));
                        TargetBuf[3] = Convert.ToByte(xx);
                        TargetBuf[4] = Convert.ToByte(yy);
                        // Columns 4 to 7 hold the parameter texts. They are decoded below
                        // according to the control type in byte 2.
                        string sss = CsConst.RowObj[i][4].ToString();
                        string CC = CsConst.RowObj[i][5].ToString();
                        string IBN = CsConst.RowObj[i][6].ToString();
                        string AA = CsConst.RowObj[i][7].ToString();
                        // Only the text before the first "(" is kept, so a cell like "5(kitchen)"
                        // is parsed as "5".
                        if (sss.Contains("("))
                            sss = sss.Split('(')[0].ToString();
                        if (CC.Contains("("))
                            CC = CC.Split('(')[0].ToString();
                        if (IBN.Contains("("))
                            IBN = IBN.Split('(')[0].ToString();
                        if (AA.Contains("("))
                            AA = AA.Split('(')[0].ToString();


                        // Types 85 and 86 take both parameters as plain numbers, passed with the
                        // range 0..255.
                        if ((TargetBuf[2] == 85) || (TargetBuf[2] == 86))
                        {
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                        }
                        else if (TargetBuf[2] == 88)
                        {
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00034", ""))
                                TargetBuf[6] = 0;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00035", ""))
                                TargetBuf[6] = 255;
                        }
                        else if (TargetBuf[2] == 89)
                        {
                            // Type 89 carries two numbers and an optional value in IBN containing
                            // ':'. That value is parsed by GetTimeFromString and stored high byte
                            // first in bytes 7 and 8.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            if (IBN.Contains(":"))
                            {
                                int iSS = Convert.ToInt32(HDLPF.GetTimeFromString(IBN, ':'));
                                // For example, a returned value of 300 gives byte 7 = 1 and byte 8
                                // = 44.
                                TargetBuf[7] = Convert.ToByte(iSS / 256);
                                TargetBuf[8] = Convert.ToByte(iSS % 256);
                            }
                        }
                        else if (TargetBuf[2] == 100)
                        {
                            // Type 100 is sent as type 85 with byte 5 fixed at 255, so only CC is
                            // taken from the row.
                            TargetBuf[2] = 85;
                            TargetBuf[5] = 255;
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));

                        }
                        else if (TargetBuf[2] == 101)
                        {
                            // Type 101 is sent as type 89 with byte 5 fixed at 255. Its IBN value
                            // is handled as for type 89.
                            TargetBuf[2] = 89;
                            TargetBuf[5] = 255;
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            if (IBN.Contains(":"))
                            {
                                int iSS = Convert.ToInt32(HDLPF.GetTimeFromString(IBN, ':'));
                                TargetBuf[7] = Convert.ToByte(iSS / 256);
                                TargetBuf[8] = Convert.ToByte(iSS % 256);
                            }
                        }
                        else if (TargetBuf[2] == 92)
                        {
                            // Type 92 first stores sss as is. Three localized choices for CC map
                            // to 0, 1 and 2.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00036", ""))
                                TargetBuf[6] = 0;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00037", ""))
                                TargetBuf[6] = 1;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00038", ""))
                                TargetBuf[6] = 2;
                            else
                            {
                                // Any other CC is treated as a percentage, so "50%" becomes 50.
                                CC = CC.Replace("%", "");
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                // In the percentage case byte 5 is rewritten as sss + 16. For
                                // example, "3" becomes 19, which sets this form apart from the
                                // three named choices.
                                TargetBuf[5] = Convert.ToByte(Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255)) + 16);
                            }
                        }
                        else if (TargetBuf[2] == 94)
                        {
                            // Type 94 maps two localized texts in sss to 1 and 2. Everything else,
                            // including a plain number, becomes 0.
                            if (sss == CsConst.mstrINIDefault.IniReadValue("public", "99862", ""))
                                TargetBuf[5] = 1;
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "99863", ""))
                                TargetBuf[5] = 2;
                            else
                                TargetBuf[5] = 0;
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                        }
                        else if (TargetBuf[2] == 95)
                        {
                            // Type 95 carries a sub-type in byte 5, taken from the panel control
                            // name. The sub-type decides how CC, IBN and AA are read.
                            TargetBuf[5] = Convert.ToByte(RENVETOSysPF.getIDFromPanelControlTypeString(sss));
                            // These sub-types use a two-state CC mapped to 0 or 1. An unmatched CC
                            // stays 0.
                            if ((TargetBuf[5] == 1) || (TargetBuf[5] == 11) || (TargetBuf[5] == 2) || (TargetBuf[5] == 12) || (TargetBuf[5] == 24) || (TargetBuf[5] == 3) || (TargetBuf[5] == 20))
                            {
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00034", ""))
                                    TargetBuf[6] = 0;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00035", ""))
                                    TargetBuf[6] = 1;
                            }
                            else if ((TargetBuf[5] == 13) || (TargetBuf[5] == 14))
                            {
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            }
                            else if ((TargetBuf[5] == 16) || (TargetBuf[5] == 15) || (TargetBuf[5] == 17) || (TargetBuf[5] == 18))
                            {

                                // Sub-types 15 to 18 each strip a localized unit text from CC
                                // before parsing it. They also map some named texts to 0 or 255.
                                // After the branch for the sub-type, AA is read the same way for
                                // all four.
                                if (TargetBuf[5] == 16)
                                {
                                    // For 16 the unit is the text under key 00048. For example, if
                                    // CC is the number followed by that text, only the number is
                                    // parsed.
                                    if (CC.Contains(CsConst.mstrINIDefault.IniReadValue("public", "00048", "")))
                                    {
                                        CC = CC.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                                        TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                    }
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))
                                        TargetBuf[6] = 0;
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                                        TargetBuf[6] = 255;
                                }
                                else if (TargetBuf[5] == 15)
                                {
                                    if (CC.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                    {
                                        CC = CC.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                        TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                    }
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))
                                        TargetBuf[6] = 0;
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                                        TargetBuf[6] = 255;
                                }
                                else if (TargetBuf[5] == 17)
                                {
                                    // For 17 the 00049 text is checked first, for 255. A CC with
                                    // the 99867 unit and no "[" is numeric. Four named texts give
                                    // 101 to 104, above the numeric range used elsewhere in this
                                    // byte.
                                    if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                                        TargetBuf[6] = 255;
                                    else if (CC.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")) && (!CC.Contains("[")))
                                    {
                                        CC = CC.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                        TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                    }
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99868", ""))
                                        TargetBuf[6] = 101;
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99869", ""))
                                        TargetBuf[6] = 102;
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99870", ""))
                                        TargetBuf[6] = 103;
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99871", ""))
                                        TargetBuf[6] = 104;
                                }
                                else if (TargetBuf[5] == 18)
                                {
                                    // For 18 only the 99867 unit form and the 00041 text (0) are
                                    // understood. Other text leaves byte 6 at 0.
                                    if (CC.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                    {
                                        CC = CC.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                        TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                    }
                                    else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))
                                        TargetBuf[6] = 0;
                                }

                                // AA is a two-state flag for sub-types 15 to 18: the 00042 text
                                // gives 1 and the 00041 text gives 0.
                                if (AA == CsConst.mstrINIDefault.IniReadValue("public", "00042", ""))
                                    TargetBuf[7] = 1;
                                else if (AA == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))
                                    TargetBuf[7] = 0;
                            }
                            else if (TargetBuf[5] == 6)
                            {
                                // Sub-type 6 maps five localized choices in CC to 0..4.
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00050", ""))
                                    TargetBuf[6] = 0;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00051", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00052", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00053", ""))
                                    TargetBuf[6] = 3;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00054", ""))
                                    TargetBuf[6] = 4;
                            }
                            else if (TargetBuf[5] == 5)
                            {
                                // Sub-type 5 maps four localized choices in CC to 0..3.
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00060", ""))
                                    TargetBuf[6] = 0;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00061", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00062", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00063", ""))
                                    TargetBuf[6] = 3;
                            }
                            else if ((TargetBuf[5] == 9) || (TargetBuf[5] == 10) || (TargetBuf[5] == 22) || (TargetBuf[5] == 23))
                            {
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            }
                            else if ((TargetBuf[5] == 4) || (TargetBuf[5] == 7) || (TargetBuf[5] == 8) || (TargetBuf[5] == 19))
                            {
                                // For these sub-types the letters C and F are removed before
                                // parsing, so "25C" and "77F" become 25 and 77.
                                if (CC.Contains("C"))
                                    CC = CC.Replace("C", "");
                                if (CC.Contains("F"))
                                    CC = CC.Replace("F", "");
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            }
                            else if (TargetBuf[5] == 21)
                            {
                                // Sub-type 21 maps five CC choices to 1..5, leaving 0 when none
                                // match. IBN goes to byte 7, where the 00049 text stands for 255
                                // and anything else is parsed as a number.
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00070", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00071", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00072", ""))
                                    TargetBuf[6] = 3;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00073", ""))
                                    TargetBuf[6] = 4;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00074", ""))
                                    TargetBuf[6] = 5;
                                if (IBN == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                                {
                                    TargetBuf[7] = 255;
                                }
                                else
                                {
                                    TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(IBN, 0, 255));
                                }
                            }
                            else if ((TargetBuf[5] == 25) || (TargetBuf[5] == 26) || (TargetBuf[5] == 27) || (TargetBuf[5] == 28))
                            {
                                // Sub-types 25 to 28 combine the C/F stripping with the same IBN
                                // rule as sub-type 21.
                                CC = CC.Replace("C", "");
                                CC = CC.Replace("F", "");
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                if (IBN == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                                {
                                    TargetBuf[7] = 255;
                                }
                                else
                                {
                                    TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(IBN, 0, 255));
                                }
                            }
                            else if (TargetBuf[5] == 29)
                            {
                                // Sub-type 29 drops the 00048 unit text wherever it appears in CC,
                                // then parses the rest.
                                CC = CC.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            }
                            else if (TargetBuf[5] == 30)
                            {

                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            }
                        }
                        else if (TargetBuf[2] == 102)
                        {
                            // Type 102 keeps sss as a number and maps ten localized CC choices to
                            // 1..10.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00080", ""))
                                TargetBuf[6] = 1;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00081", ""))
                                TargetBuf[6] = 2;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00082", ""))
                                TargetBuf[6] = 3;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00083", ""))
                                TargetBuf[6] = 4;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00084", ""))
                                TargetBuf[6] = 5;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00085", ""))
                                TargetBuf[6] = 6;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00086", ""))
                                TargetBuf[6] = 7;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00087", ""))
                                TargetBuf[6] = 8;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00088", ""))
                                TargetBuf[6] = 9;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00089", ""))
                                TargetBuf[6] = 10;
                        }
                        else if (TargetBuf[2] == 103)
                        {
                            // Type 103 picks a group number 1..8 for byte 5 from the sss text.
                            // Each group has its own set of CC choices. An sss that matches no
                            // group leaves bytes 5 to 8 at 0.
                            if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00091", ""))
                            {
                                TargetBuf[5] = 1;
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00101", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00102", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00103", ""))
                                    TargetBuf[6] = 3;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00104", ""))
                                    TargetBuf[6] = 4;
                            }
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00092", ""))
                            {
                                TargetBuf[5] = 2;
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00111", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00112", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00113", ""))
                                    TargetBuf[6] = 3;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00114", ""))
                                    TargetBuf[6] = 4;
                            }
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00093", ""))
                            {
                                TargetBuf[5] = 3;
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00121", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00122", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00123", ""))
                                    TargetBuf[6] = 3;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00124", ""))
                                    TargetBuf[6] = 4;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00125", ""))
                                    TargetBuf[6] = 5;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00126", ""))
                                    TargetBuf[6] = 6;
                                // Group 3 reads AA as a number only when CC resolved to choice 3
                                // or 6.
                                if ((TargetBuf[6] == 3) || (TargetBuf[6] == 6))
                                {
                                    TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(AA, 0, 255));
                                }
                            }
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00094", ""))
                            {
                                TargetBuf[5] = 4;
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00131", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00132", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00133", ""))
                                    TargetBuf[6] = 3;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00134", ""))
                                    TargetBuf[6] = 4;
                            }
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00095", ""))
                            {
                                TargetBuf[5] = 5;
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00141", ""))
                                    TargetBuf[6] = 1;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00142", ""))
                                    TargetBuf[6] = 2;
                                else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00143", ""))
                                    TargetBuf[6] = 3;
                                // In group 5, choice 1 maps AA to 1 or 2 from two named texts. It
                                // gives 3 when AA contains the 99872 text, plus a number after
                                // ':'.
                                if (TargetBuf[6] == 1)
                                {
                                    if (AA == CsConst.mstrINIDefault.IniReadValue("public", "00044", ""))
                                        TargetBuf[7] = 1;
                                    else if (AA == CsConst.mstrINIDefault.IniReadValue("public", "00045", ""))
                                        TargetBuf[7] = 2;
                                    else if (AA.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99872", "")))
                                    {
                                        TargetBuf[7] = 3;
                                        if (AA.Contains(":"))
                                        {
                                            AA = AA.Split(':')[1].ToString();
                                            // That number is passed with the range 0..79 and
                                            // stored reversed as 79 minus it. For example, "…:10"
                                            // gives 69, so 0 maps to 79 and 79 maps to 0.
                                            TargetBuf[8] = Convert.ToByte(79 - Convert.ToInt32(HDLPF.IsRightNumStringMode(AA, 0, 79)));
                                        }
                                    }
                                }
                                else if ((TargetBuf[6] == 2) || (TargetBuf[6] == 3))
                                {
                                    // Choices 2 and 3 of group 5 accept only the two named AA
                                    // texts.
                                    if (AA == CsConst.mstrINIDefault.IniReadValue("public", "00044", ""))
                                        TargetBuf[7] = 1;
                                    else if (AA == CsConst.mstrINIDefault.IniReadValue("public", "00045", ""))
                                        TargetBuf[7] = 2;
                                }
                            }
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00096", ""))
                            {
                                TargetBuf[5] = 6;
                                // Group 6 stores CC as a byte and AA as a 16-bit value, high byte
                                // first. For example, AA "1000" gives 3 and 232.
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                int iBN = Convert.ToInt32(HDLPF.IsRightNumStringMode(AA, 0, 65535));
                                TargetBuf[7] = Convert.ToByte(iBN / 256);
                                TargetBuf[8] = Convert.ToByte(iBN % 256);
                            }

                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00097", "") || sss == CsConst.mstrINIDefault.IniReadValue("public", "00098", ""))
                            {
                                // Groups 7 and 8 share the same decoding and differ only in byte
                                // 5.
                                if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00097", ""))
                                    TargetBuf[5] = 7;
                                if (sss == CsConst.mstrINIDefault.IniReadValue("public", "00098", ""))
                                    TargetBuf[5] = 8;
                                // The 00047 text gives 0x40 exactly. An SD form needs a ':' and a
                                // number; without the ':' byte 6 stays 0.
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00047", ""))
                                    TargetBuf[6] = 0x40;
                                else if (CC.Contains("SD"))
                                {
                                    if (CC.Contains(":"))
                                    {

                                        // SD values are offset by 0x40, so n in 0..63 becomes
                                        // 64..127. A bare 00047 match gives 0x40 itself.
                                        TargetBuf[6] = Convert.ToByte(Convert.ToInt32(HDLPF.IsRightNumStringMode(CC.Split(':')[1].ToString(), 0, 63)) + 0x40);
                                    }
                                }
                                else if (CC.Contains("FTP"))
                                {
                                    // The FTP form passes its number with the range 0..127 and
                                    // adds 128, so the result fills 128..255. For example, "FTP:5"
                                    // gives 133.
                                    if (CC.Contains(":"))
                                    {
                                        TargetBuf[6] = Convert.ToByte(Convert.ToInt32(HDLPF.IsRightNumStringMode(CC.Split(':')[1].ToString(), 0, 127)) + 128);
                                    }
                                }

                                // As in group 6, AA is a 16-bit value split into bytes 7 and 8.
                                int iBN = Convert.ToInt32(HDLPF.IsRightNumStringMode(AA, 0, 65535));
                                TargetBuf[7] = Convert.ToByte(iBN / 256);
                                TargetBuf[8] = Convert.ToByte(iBN % 256);
                            }
                        }
                        else if (TargetBuf[2] == 87)
                        {
                            // Type 87 decodes the same way as type 88: a numeric sss and a
                            // two-state CC mapped to 0 or 255.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00034", ""))
                                TargetBuf[6] = 0;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00035", ""))
                                TargetBuf[6] = 255;
                        }
                        else if (TargetBuf[2] == 104)
                        {
                            // Type 104 reads two "a/b" pairs. sss fills bytes 5 and 6, and CC
                            // fills bytes 7 and 8. For example, "1/200" gives 1 and 200. A half
                            // without "/" leaves its bytes at 0.
                            if (sss.Contains("/"))
                            {
                                TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss.Split('/')[0].ToString(), 0, 255));
                                TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss.Split('/')[1].ToString(), 0, 255));
                            }
                            if (CC.Contains("/"))
                            {
                                TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC.Split('/')[0].ToString(), 0, 255));
                                TargetBuf[8] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC.Split('/')[1].ToString(), 0, 255));
                            }
                        }
                        else if (TargetBuf[2] == 105)
                        {
                            // Type 105 maps CC to 0 or 1 from two named texts, or to 255 for the
                            // 00041 text.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99821", ""))
                                TargetBuf[6] = 0;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99822", ""))
                                TargetBuf[6] = 1;
                            else if (CC == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))
                                TargetBuf[6] = 255;
                        }
                        else if (TargetBuf[2] == 108)
                        {
                            // Type 108 stores three plain numbers in column order: sss, CC, IBN.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(IBN, 0, 255));
                        }
                        else if (TargetBuf[2] == 109)
                        {
                            // Type 109 stores IBN before CC, so byte 6 holds IBN and byte 7 holds
                            // CC. The order differs from type 108.
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(IBN, 0, 255));
                            TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                            TargetBuf[8] = Convert.ToByte(HDLPF.IsRightNumStringMode(AA, 0, 255));
                        }
                        else if (TargetBuf[2] == 110)
                        {
                            TargetBuf[5] = Convert.ToByte(HDLPF.IsRightNumStringMode(sss, 0, 255));
                            TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                        }
                        else if (TargetBuf[2] == 112)
                        {
                            // Type 112 fills bytes 6 to 8 only when sss resolves to 1. With the
                            // other named text, or no match, byte 5 is 0 and the rest stay 0.
                            if (sss == CsConst.mstrINIDefault.IniReadValue("public", "99643", ""))
                                TargetBuf[5] = 0;
                            else if (sss == CsConst.mstrINIDefault.IniReadValue("public", "99642", ""))
                                TargetBuf[5] = 1;
                            if (TargetBuf[5] == 1)
                            {
                                // When sss is 1, the 99638 text for CC stands for 255. Any other
                                // CC is parsed as a number.
                                if (CC == CsConst.mstrINIDefault.IniReadValue("public", "99638", ""))
                                    TargetBuf[6] = 255;
                                else
                                {
                                    TargetBuf[6] = Convert.ToByte(HDLPF.IsRightNumStringMode(CC, 0, 255));
                                }
                                TargetBuf[7] = Convert.ToByte(HDLPF.IsRightNumStringMode(IBN, 0, 255));
                                TargetBuf[8] = Convert.ToByte(HDLPF.IsRightNumStringMode(AA, 0, 255));
                            }

                        }
                        // Rows past the key's capacity are built but not queued. For example, 60
                        // rows on a 49-target key queue rows 1 to 49.
                        if (i < iCount)
                            CsConst.TargetsBuf.Enqueue(TargetBuf);
                    }
                    // A single header record is prepared. It is laid out as follows: subnet and
                    // device ids, a fixed 16-bit value, device type, ID index, 0x01, and the
                    // number of queued targets. The remaining bytes stay 0.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    byte[] MyUPList = new byte[30];
                    MyUPList[0] = SubNetID;
                    MyUPList[1] = DeviceID;
                    // 57346 is split high byte first: 57346 / 256 = 224 and 57346 % 256 = 2.
                    int rstyle = 57346;
                    MyUPList[2] = Convert.ToByte(rstyle / 256);
                    MyUPList[3] = Convert.ToByte(rstyle % 256);
                    // The device type and mintIDIndex are also split high byte first. For example,
                    // 300 gives 1 and 44.
                    MyUPList[4] = Convert.ToByte(mywdDevicerType / 256);
                    MyUPList[5] = Convert.ToByte(mywdDevicerType % 256);
                    MyUPList[6] = Convert.ToByte(mintIDIndex / 256);
                    MyUPList[7] = Convert.ToByte(mintIDIndex % 256);
                    MyUPList[8] = 0x01;
                    // The queue length fits a byte because iCount is at most 99.
                    MyUPList[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                    CsConst.MyUPload2DownLists.Add(MyUPList);
                    // These CsConst fields are the only data set up before the parameterless
                    // dialog is shown modally. The method returns after the dialog closes.
                    CsConst.MyUpload2Down = 5;
                    FrmDownloadShow fmshow = new FrmDownloadShow();
                    fmshow.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // Any conversion failure, such as a number over 255 passed to Convert.ToByte,
                // lands here and ends the paste. The dialog is not opened, and the failure appears
                // only in debug output.
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion 右击菜单“粘贴”

        #region 按键定时控制设置
        /// <summary>
        /// Opens the timer editor for the key shown in lbCurSelkeyValue on the current page. It
        /// passes both the zero-based PanelKey entry and the 1-based key number. For example, page
        /// 2, KeyMaxValue 8 and label "3" give PanelKey[10] and key 11.
        /// </summary>
        private void btnClock_Click(object sender, EventArgs e)
        {
            int KeyMaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
            // The label text must be a whole number, or Convert.ToInt32 throws; this handler has
            // no catch.
            int idx = Convert.ToInt32(lbCurSelkeyValue.Text);
            FrmEditClock fm = new FrmEditClock(MyDevName, oPanel.PanelKey[((CurrentSelLightPage - 1) * KeyMaxValue) + idx - 1], mywdDevicerType, ((CurrentSelLightPage - 1) * KeyMaxValue) + idx, oPanel.DevicestrIP);
            fm.ShowDialog();

        }
        #endregion 按键定时控制设置

        /// <summary>
        /// Toggles a flag for the double-clicked key, kept in the Tag of column 0. In edit mode 1
        /// it also queues a three-byte command for the panel carrying that key number and the new
        /// flag value.
        /// </summary>
        private void dgvKey_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                if (dgvKey.RowCount <= 0) return;
                int MaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                // Column 0 holds the key number within the page. Adding (page - 1) * MaxValue
                // gives the key number across all pages. For example, key 3 on page 2 with
                // MaxValue 8 gives 11.
                int KeyID = Convert.ToByte(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString());
                KeyID += ((CurrentSelLightPage - 1) * MaxValue);
                byte DATA6 = 0;
                // A null Tag or "1" yields 0, and "0" yields 1. Any other Tag value also yields 0.
                // Repeated double-clicks therefore alternate 0, 1, 0…
                if (dgvKey[0, dgvKey.CurrentRow.Index].Tag == null || dgvKey[0, dgvKey.CurrentRow.Index].Tag.ToString().Equals("1"))
                {
                }
                else if (dgvKey[0, dgvKey.CurrentRow.Index].Tag.ToString().Equals("0"))
                    DATA6 = 1;

                // The byte itself is stored, so its ToString gives "0" or "1" and the next
                // double-click takes the other branch.
                dgvKey[0, dgvKey.CurrentRow.Index].Tag = DATA6;

                // Outside edit mode 1 only the Tag changes locally and nothing is sent.
                if (CsConst.MyEditMode == 1)
                {
                    if (oPanel == null) return;
                    Cursor.Current = Cursors.WaitCursor;
                    // The payload is 0x12, the key number and the new flag. It is queued for this
                    // panel by SubNetID, DeviceID and the panel's IP.
                    byte[] sData = new byte[] { 0x12, (byte)KeyID, DATA6 };
                    CsConst.mySends.AddBufToSndList(sData, 0xE7D8, SubNetID, DeviceID, false, true, true, false, oPanel.DevicestrIP, 0);
                }
                // The wait cursor is restored here on the normal path. An exception skips this
                // line, and the empty catch below swallows it.
                Cursor.Current = Cursors.Default;
            }
            catch
            {

            }

        }
    }
}
