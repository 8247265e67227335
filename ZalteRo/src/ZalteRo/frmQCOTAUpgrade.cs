/*
 * Runs the bulk firmware upgrade for one grid row. It may first log in to the row's room, over UDP
 * or over an SSL link as chosen by cboType. It then reads the device type with command 14 and
 * picks a firmware file by that type. It checks the model name, the chip family and, for special
 * gateways on a re-upgrade pass, the version already installed. Finally it loads and decrypts the
 * file and sends its count of 64-byte blocks with command 0x35ff. Outcomes go to column 6 of
 * dgvBulkUpgrade as P2PHotelUpgrade INI text or a percentage, and updateTextbox resets
 * bytReUpgradeTime and myUpgradeHistoryOfGWs.
 */
namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    public partial class frmQCOTAUpgrade : Form
    {
        /// <summary>
        /// Reads column 2 as the IP, column 3 as subnet ID and column 4 as device ID, and writes
        /// the status to column 6 and the model to column 8. Every exit path leaves a reason in
        /// column 6, except the null-credential returns and the case where the row is already
        /// partway through a transfer. The same IP string keys the room lookup, every send, and the
        /// gateway history lookups.
        /// </summary>
        private void UpgradeDeviceInListBulkUpgrade(int intRowIndex)
        {
            // Any exception, including a cell value that is not a number from 0 to 255 at the byte
            // conversions below, ends in a message box. The cursor reset after this block still
            // runs.
            try
            {
                HotelSystem.RoomListWithNeedUpgradeDevicesList tmpRoom;
                // Cleared before the row checks, so even an early return leaves the finish flag
                // false for this row.
                CsConst.MyQCUpgradeBlnFinish = false;
                // -1 is the value passed when no row is selected; the next check drops indexes
                // past the last row.
                if (intRowIndex == -1)
                {
                    return;
                }
                if (dgvBulkUpgrade.Rows.Count <= intRowIndex)
                {
                    return;
                }
                // Passed unchanged as the last argument of the final block-count send.
                int num = 6000;
                CsConst.isStopDealUogradeBackground = false;
                CsConst.MyQCUpgradeBlnFinish = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                var sSubnetID = Convert.ToByte(dgvBulkUpgrade[3, intRowIndex].Value.ToString());
                var sDeviceID = Convert.ToByte(dgvBulkUpgrade[4, intRowIndex].Value.ToString());
                // Trimmed so that stray spaces in the cell do not stop the exact match against a
                // room's sIp.
                string str = dgvBulkUpgrade[2, intRowIndex].Value.ToString().Trim();
                tmpRoom = null;
                bool flag = false;
                // Selection 1 logs in over UDP, selection 2 logs in over the SSL link, and any
                // other selection goes straight to device identification.
                if (this.cboType.SelectedIndex == 1)
                {
                    // Takes the first room whose sIp equals the row's IP; if no room matches, the
                    // row gets the 00000 text.
                    foreach (HotelSystem.RoomListWithNeedUpgradeDevicesList list in CsConst.myRoomListWithNeedUpgradeDevicesList)
                    {
                        if (list.sIp == str)
                        {
                            tmpRoom = list;
                            break;
                        }
                    }
                    if (tmpRoom != null)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // A room with any null credential field returns without writing a status,
                        // so the row keeps its old text.
                        if (tmpRoom.sUserName == null)
                        {
                            return;
                        }
                        if (tmpRoom.sIp == null)
                        {
                            return;
                        }
                        if (tmpRoom.sRoomName == null)
                        {
                            return;
                        }
                        if (tmpRoom.sPassword == null)
                        {
                            return;
                        }
                        // num3 counts failed login attempts. Each failure raises it and retries
                        // inside the inner loop, so there are at most five sends (num3 from 0 to
                        // 4) before the 00000 text and a return.
                        int num3 = 0;
                        bool flag2 = false;
                        while ((num3 < 4) && !flag2)
                        {
                            while (true)
                            {
                                HDLUDP.ConstPort = 6006;
                                byte[] dest = new byte[12];
                                dest[0] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[0].ToString());
                                dest[1] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[1].ToString());
                                dest[2] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[2].ToString());
                                dest[3] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[3].ToString());
                                dest[4] = 0x17;
                                dest[5] = 0x70;
                                dest[6] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[0]);
                                dest[7] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[1]);
                                dest[8] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[2]);
                                dest[9] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[3]);
                                dest[10] = Convert.ToByte(0x1776 / 0x100);
                                dest[11] = Convert.ToByte(0x1776 % 0x100);
                                // Each room IP is added to CsConst.myDestIps once, however many
                                // times this row is retried.
                                if (!CsConst.myDestIps.Contains(tmpRoom.sIp))
                                {
                                    CsConst.myDestIps.Add(tmpRoom.sIp);
                                }
                                // The login payload is 66 bytes. Room name goes at 0 to 19 and
                                // user name at 20 to 27, each cut to fit. The processed password
                                // takes 8 bytes from 28. The random block goes at 36 to 43, and
                                // the date and time at 44 to 49. Fixed text goes at 50 and at 60.
                                // Unused bytes stay zero.
                                byte[] buffer3 = new byte[0x42];
                                byte[] sourceArray = new byte[8];
                                // A room name longer than 20 bytes is cut to its first 20; a
                                // shorter one leaves the rest of its field zero.
                                byte[] buffer6 = HDLUDP.StringToByte(tmpRoom.sRoomName);
                                if (buffer6.Length <= 0x14)
                                {
                                    Array.Copy(buffer6, 0, buffer3, 0, buffer6.Length);
                                }
                                else
                                {
                                    Array.Copy(buffer6, 0, buffer3, 0, 20);
                                }
                                buffer6 = HDLUDP.StringToByte(tmpRoom.sUserName);
                                if (buffer6.Length <= 8)
                                {
                                    Array.Copy(buffer6, 0, buffer3, 20, buffer6.Length);
                                }
                                else
                                {
                                    Array.Copy(buffer6, 0, buffer3, 20, 8);
                                }
                                // Fresh random bytes for each attempt. They are stored in the
                                // payload and also passed to the password encryption below, so
                                // each login carries a different encrypted password.
                                buffer6 = new byte[8];
                                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                                {
                                    random.GetBytes(buffer6);
                                }
                                Array.Copy(buffer6, 0, buffer3, 0x24, buffer6.Length);
                                // The password is zero-padded to 8 bytes when shorter and cut to 8
                                // when longer before it is encrypted.
                                byte[] bytes = HDLUDP.StringToByte(tmpRoom.sPassword);
                                if (bytes.Length <= 8)
                                {
                                    bytes.CopyTo(sourceArray, 0);
                                }
                                else
                                {
                                    Array.Copy(bytes, 0, sourceArray, 0, 8);
                                }
                                sourceArray = ZalteRo.RENVETOSysPF.encryption(buffer6, 8, sourceArray, 8);
                                Array.Copy(sourceArray, 0, buffer3, 0x1c, sourceArray.Length);
                                // The year is stored as its offset from 2000 (0x7d0), so year
                                // 2000+n becomes n; month, day, hour, minute and second are stored
                                // as-is.
                                buffer3[0x2c] = (byte) (DateTime.Now.Year - 0x7d0);
                                buffer3[0x2d] = (byte) DateTime.Now.Month;
                                buffer3[0x2e] = (byte) DateTime.Now.Day;
                                buffer3[0x2f] = (byte) DateTime.Now.Hour;
                                buffer3[0x30] = (byte) DateTime.Now.Minute;
                                buffer3[0x31] = (byte) DateTime.Now.Second;
                                sourceArray = HDLUDP.StringToByte("Easy Design");
                                Array.Copy(sourceArray, 0, buffer3, 50, sourceArray.Length);
                                sourceArray = HDLUDP.StringToByte("V1.29");
                                Array.Copy(sourceArray, 0, buffer3, 60, sourceArray.Length);

                                // Both shared values are cleared before every send in this method,
                                // so each request starts from the same state.
                                CsConst.MyQCUpgradeBlnFinish = false;
                                iCheckValueChangeCount = 0;
                                // Sends the login as command 0x302f to 0xff/0xff at the room IP. A
                                // true result with byte 25 of the reply equal to 0xf8 counts as
                                // accepted; anything else is retried.
                                if (CsConst.mySends.AddBufToSndList(buffer3, 0x302f, 0xff, 0xff, false, false, true, false, tmpRoom.sIp, 0))
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[0x19] != 0xf8)
                                    {
                                        if (num3 < 4)
                                        {
                                            num3++;
                                            // Waits via TimeBetwnNext(1000) before the next
                                            // attempt, so a dead room costs about four pauses
                                            // before the 00000 text.
                                            HDLUDP.TimeBetwnNext(0x3e8);
                                            continue;
                                        }
                                        dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                        return;
                                    }
                                    // flag2 ends the outer loop, and flag lets the identification
                                    // and upload stage below run.
                                    flag2 = true;
                                    flag = true;
                                }
                                else
                                {
                                    if (num3 < 4)
                                    {
                                        num3++;
                                        HDLUDP.TimeBetwnNext(0x3e8);
                                        continue;
                                    }
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                    return;
                                }
                                break;
                            }
                            if (num3 > 3)
                            {
                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                            }
                        }
                    }
                    else
                    {
                        // No room in CsConst.myRoomListWithNeedUpgradeDevicesList matches this IP,
                        // so the row is marked with 00000 and skipped.
                        dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                        return;
                    }
                }
                else if (this.cboType.SelectedIndex == 2)
                {
                    // Same room lookup as the UDP branch; the credentials must again be non-null
                    // before any connection is tried.
                    foreach (HotelSystem.RoomListWithNeedUpgradeDevicesList vlist2 in CsConst.myRoomListWithNeedUpgradeDevicesList)
                    {
                        if (vlist2.sIp == str)
                        {
                            tmpRoom = vlist2;
                            break;
                        }
                    }
                    if (tmpRoom != null)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        if (tmpRoom.sUserName == null)
                        {
                            return;
                        }
                        if (tmpRoom.sIp == null)
                        {
                            return;
                        }
                        if (tmpRoom.sRoomName == null)
                        {
                            return;
                        }
                        if (tmpRoom.sPassword == null)
                        {
                            return;
                        }
                        // num4 counts reconnection rounds; each round reopens the SSL link, and
                        // the 00000 text is written after the third round fails.
                        int num4 = 0;
                        bool blnRetryConnection = true;
                        while (blnRetryConnection)
                        {
                            blnRetryConnection = false;
                            try
                            {
                                // A new link is started when none exists for this IP, or when its
                                // client is null or disconnected. An existing connected link is
                                // reused.
                                if (CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp) == null)
                                {
                                    // Returns at once because the connection runs on a
                                    // BackgroundWorker. The loop below therefore polls for the
                                    // link instead of assuming it is ready.
                                    PTPConnectionWithSSL(tmpRoom.sIp);

                                }
                                else
                                {
                                    if ((CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client == null) || !CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client.Connected)
                                    {
                                        PTPConnectionWithSSL(tmpRoom.sIp);

                                    }
                                }
                                CsConst.MyEnterProjectWay = 9;
                                // num5 counts tries within one connection round, capped as in the
                                // UDP branch at five.
                                int num5 = 0;
                                bool flag3 = false;
                                while ((num5 < 4) && !flag3)
                                {
                                    while (true)
                                    {
                                        // The login is sent only while a connected SSL client
                                        // exists for this IP. Otherwise the loop sleeps a second
                                        // and checks again, which gives the background connect
                                        // time to finish.
                                        if ((CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp) != null) && ((CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client != null) && CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client.Connected))
                                        {
                                            HDLUDP.ConstPort = 6006;
                                            byte[] dest = new byte[12];
                                            dest[0] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[0].ToString());
                                            dest[1] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[1].ToString());
                                            dest[2] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[2].ToString());
                                            dest[3] = byte.Parse(CsConst.myLocalIP.Split(new char[] { '.' })[3].ToString());
                                            dest[4] = 0x17;
                                            dest[5] = 0x70;
                                            dest[6] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[0]);
                                            dest[7] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[1]);
                                            dest[8] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[2]);
                                            dest[9] = Convert.ToByte(tmpRoom.sIp.Split(new char[] { '.' })[3]);
                                            dest[10] = Convert.ToByte(0x1776 / 0x100);
                                            dest[11] = Convert.ToByte(0x1776 % 0x100);
                                            if (!CsConst.myDestIps.Contains(tmpRoom.sIp))
                                            {
                                                CsConst.myDestIps.Add(tmpRoom.sIp);
                                            }
                                            // Builds the same 66-byte login payload as the UDP
                                            // branch, with its own random block.
                                            byte[] buffer3 = new byte[0x42];
                                            byte[] sourceArray = new byte[8];
                                            byte[] buffer5 = HDLUDP.StringToByte(tmpRoom.sRoomName);
                                            if (buffer5.Length <= 0x14)
                                            {
                                                Array.Copy(buffer5, 0, buffer3, 0, buffer5.Length);
                                            }
                                            else
                                            {
                                                Array.Copy(buffer5, 0, buffer3, 0, 20);
                                            }
                                            buffer5 = HDLUDP.StringToByte(tmpRoom.sUserName);
                                            if (buffer5.Length <= 8)
                                            {
                                                Array.Copy(buffer5, 0, buffer3, 20, buffer5.Length);
                                            }
                                            else
                                            {
                                                Array.Copy(buffer5, 0, buffer3, 20, 8);
                                            }
                                            buffer5 = new byte[8];
                                            using (RandomNumberGenerator random2 = RandomNumberGenerator.Create())
                                            {
                                                random2.GetBytes(buffer5);
                                            }
                                            Array.Copy(buffer5, 0, buffer3, 0x24, buffer5.Length);
                                            byte[] buffer6 = HDLUDP.StringToByte(tmpRoom.sPassword);
                                            if (buffer6.Length <= 8)
                                            {
                                                buffer6.CopyTo(sourceArray, 0);
                                            }
                                            else
                                            {
                                                Array.Copy(buffer6, 0, sourceArray, 0, 8);
                                            }
                                            sourceArray = ZalteRo.RENVETOSysPF.encryption(buffer5, 8, sourceArray, 8);
                                            Array.Copy(sourceArray, 0, buffer3, 0x1c, sourceArray.Length);
                                            buffer3[0x2c] = (byte) (DateTime.Now.Year - 0x7d0);
                                            buffer3[0x2d] = (byte) DateTime.Now.Month;
                                            buffer3[0x2e] = (byte) DateTime.Now.Day;
                                            buffer3[0x2f] = (byte) DateTime.Now.Hour;
                                            buffer3[0x30] = (byte) DateTime.Now.Minute;
                                            buffer3[0x31] = (byte) DateTime.Now.Second;
                                            sourceArray = HDLUDP.StringToByte("Easy Design");
                                            Array.Copy(sourceArray, 0, buffer3, 50, sourceArray.Length);
                                            sourceArray = HDLUDP.StringToByte("V1.29");
                                            Array.Copy(sourceArray, 0, buffer3, 60, sourceArray.Length);
                                            iCheckValueChangeCount = 0;
                                            CsConst.MyQCUpgradeBlnFinish = false;
                                            if (CsConst.mySends.AddBufToSndList(buffer3, 0x302f, 0xff, 0xff, false, false, true, false, tmpRoom.sIp, 0))
                                            {
                                                if (CsConst.myReceiveTmp.myRevBuf[0x19] != 0xf8)
                                                {
                                                    // A refused reply is retried at once, with no pause,
                                                    // unlike a failed send, which waits via
                                                    // TimeBetwnNext(1000).
                                                    if (num5 < 4)
                                                    {
                                                        num5++;
                                                        continue;
                                                    }
                                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                                    return;
                                                }
                                                flag = true;
                                            }
                                            else
                                            {
                                                if (num5 < 4)
                                                {
                                                    num5++;
                                                    HDLUDP.TimeBetwnNext(0x3e8);
                                                    continue;
                                                }
                                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                                return;
                                            }
                                            flag3 = true;
                                        }
                                        else if (num5 < 4)
                                        {
                                            num5++;
                                            // Thread.Sleep(1000): about four seconds of polling in
                                            // all before this round gives up.
                                            Thread.Sleep(0x3e8);
                                            continue;
                                        }
                                        break;
                                    }
                                    // All tries of this round are used up. If the link is missing
                                    // or dropped and fewer than two reconnects were made, the
                                    // break leaves the try loop and blnRetryConnection starts a
                                    // new round.
                                    if (num5 > 3)
                                    {
                                        if (num4 < 2)
                                        {
                                            if (CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp) == null)
                                            {
                                                num4++;
                                                blnRetryConnection = true;
                                                break;
                                            }
                                            if ((CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client == null) || !CsConst.mySSLConnectObjs.Find(o => o.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client.Connected)
                                            {
                                                num4++;
                                                blnRetryConnection = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // Out of reconnect rounds: flag stays false, so the
                                            // upload stage below is skipped for this row.
                                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                        }
                                    }
                                }
                            }
                            catch (Exception exception3)
                            {
                                // Shows the stack trace from the first occurrence of the marker
                                // text. Math.Max turns a missing marker (-1) into 0, so the whole
                                // trace is shown.
                                int lineIndex3 = Math.Max(0, exception3.StackTrace.IndexOf("行号"));
                                MessageBox.Show(exception3.StackTrace.Substring(lineIndex3, exception3.StackTrace.Length - lineIndex3) + exception3.Message.ToString());
                                // An exception during the SSL attempt counts as a reconnect round
                                // too, so the same limit of two extra rounds applies.
                                if (num4 < 2)
                                {
                                    num4++;
                                    blnRetryConnection = true;
                                    continue;
                                }
                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                return;
                            }
                        }
                    }
                    else
                    {
                        dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                        return;
                    }
                }
                else
                {
                    // With no login step the device is assumed reachable directly at the row's IP.
                    flag = true;
                }
                if (flag)
                {
                    string str2 = "";
                    // result will hold the 16-bit device type read from the reply to command 14.
                    int result = 0;
                    bool successFlag = false;
                    int num10 = 0;
                    // Stays true unless the row already shows a percentage above zero. In that
                    // case identification and the model and chip checks are skipped, and only the
                    // gateway check and the block-count send run.
                    bool blnRequestUpgradeSuccess = true;
                    while (true)
                    {
                        iCheckValueChangeCount = 0;
                        CsConst.MyQCUpgradeBlnFinish = false;
                        // A status such as "35%" gives 35, which is greater than 0, so
                        // identification is skipped. "0%" or any text without % leaves
                        // identification on.
                        if ((dgvBulkUpgrade[6, intRowIndex].Value != null) && (dgvBulkUpgrade[6, intRowIndex].Value.ToString() != ""))
                        {
                            string str3 = dgvBulkUpgrade[6, intRowIndex].Value.ToString();
                            if (str3.Contains("%"))
                            {
                                str3 = str3.Replace("%", "").Trim();
                                // A cell like "x%" makes Convert.ToInt16 throw, and the outer
                                // catch shows it and stops this row.
                                int num11 = Convert.ToInt16(str3);
                                if (num11 > 0)
                                {
                                    blnRequestUpgradeSuccess = false;
                                }
                            }
                        }
                        if (!blnRequestUpgradeSuccess)
                        {
                            break;
                        }
                        // Command 14 to the row's subnet and device ID at the row's IP; a
                        // successful send makes the reply buffer hold the device type.
                        if (CsConst.mySends.AddBufToSndList(null, 14, sSubnetID, sDeviceID, false, false, true, false, str, 0))
                        {
                            successFlag = true;
                            // High byte at reply offset 19, low byte at 20: bytes 0x08 and 0xFD
                            // give 8*256+253 = 2301.
                            result = CsConst.myReceiveTmp.myRevBuf[0x13] * 0x100;
                            result += CsConst.myReceiveTmp.myRevBuf[20];
                            // Gateway types in IPModuleWithHotelP2P turn on the special gateway
                            // path used in the history check below. The flag is static, so it
                            // keeps this row's value until the next identification.
                            if (GatewayDeviceTypeList.IPModuleWithHotelP2P.Contains(result))
                            {
                                isHKGWSpecialUpgrade = true;
                            }
                            else
                            {
                                isHKGWSpecialUpgrade = false;
                            }
                            string[] strArrayDisplayInformationFromList = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(result);
                            str2 = strArrayDisplayInformationFromList[0];
                            dgvBulkUpgrade[8, intRowIndex].Value = strArrayDisplayInformationFromList[0];
                        }
                        // Identification counts only when a send has worked and the display name
                        // is non-empty. Otherwise it retries up to five attempts with
                        // TimeBetwnNext(1000) between them, then writes 00006.
                        if (successFlag && (str2 != ""))
                        {
                            break;
                        }
                        if (num10 >= 4)
                        {
                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00006", "");
                            return;
                        }
                        num10++;
                        HDLUDP.TimeBetwnNext(0x3e8);
                    }

                    if (blnRequestUpgradeSuccess)
                    {
                        if (str2.Contains("RENVETO-"))
                        {
                            // Keeps only the part after the first dash, so a name "RENVETO-A-B"
                            // becomes "A".
                            str2 = str2.Split(new char[] { '-' })[1];
                        }
                        // Each pair of type codes maps to one of three fixed firmware files under
                        // BinFile: 2301/2298, 2300/2297 and 2299/2296. Any other type gets 00013
                        // and stops.
                        if ((result == 2301) || (result == 2298))
                        {
                            this.MystrPath = Application.StartupPath + @"\BinFile\FW_MP3B-C-Satin.48_V04.04U_230926_N32G455REL7_ota.bin_sec";
                        }
                        else if ((result == 2300) || (result == 2297))
                        {
                            this.MystrPath = Application.StartupPath + @"\BinFile\FW_MP2B-C-Satin.48_V04.04U_230926_N32G455REL7_ota.bin_sec";
                        }
                        else if ((result == 2299) || (result == 2296))
                        {
                            this.MystrPath = Application.StartupPath + @"\BinFile\FW_MP1B-C-Satin.48_V04.04U_230926_N32G455REL7_ota.bin_sec";
                        }
                        else
                        {
                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00013", "");
                            return;
                        }
                        // Dashes become underscores and case is ignored on both sides. A model
                        // "MP3B-C" becomes "mp3b_c", which appears in the lowercased MP3B file
                        // name, so it passes. Mismatches get 00005.
                        if (!this.MystrPath.Replace('-', '_').ToLower().Contains(str2.Replace('-', '_').ToLower()))
                        {
                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00005", "");
                            return;
                        }
                        // Types in the mini sensor list skip the chip-family check entirely.
                        if (!Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(result))
                        {
                            int num12 = 0;
                            string str4;
                            // The hardware read is repeated up to five times while it returns
                            // "N/A", with no pause between reads.
                            while (true)
                            {
                                iCheckValueChangeCount = 0;
                                CsConst.MyQCUpgradeBlnFinish = false;
                                str4 = RenvetoUdpPublicFunctions.ReadDeviceHardwareInformation(sSubnetID, sDeviceID, false, false, str);
                                if (str4 == "N/A")
                                {
                                    if (num12 >= 4)
                                    {
                                        break;
                                    }
                                    num12++;
                                    continue;
                                }
                                break;
                            }
                            // If the hardware text names stm, apm or mega32, the firmware path
                            // must contain the same word, or the row gets 00004. Other text passes
                            // unchecked, and a final "N/A" gets 00011.
                            if (str4.ToLower().Contains("stm"))
                            {
                                if (!this.MystrPath.ToLower().Contains("stm"))
                                {
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00004", "");
                                    return;
                                }
                            }
                            else if (str4.ToLower().Contains("apm"))
                            {
                                if (!this.MystrPath.ToLower().Contains("apm"))
                                {
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00004", "");
                                    return;
                                }
                            }
                            else if (str4.ToLower().Contains("mega32"))
                            {
                                if (!this.MystrPath.ToLower().Contains("mega32"))
                                {
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00004", "");
                                    return;
                                }
                            }
                            else if (str4 == "N/A")
                            {
                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00011", "");
                                return;
                            }
                        }
                    }
                    // Runs only when a history entry exists for this IP.
                    if (((this.myUpgradeHistoryOfGWs != null) && (this.myUpgradeHistoryOfGWs.Count > 0)) && (this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str) != null))
                    {
                        if (!(!this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history1 && !this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history2) || (!this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history2 && !this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history1))
                        {
                            // Inner work happens only for special gateways on re-upgrade pass 1 or
                            // 2 of bytReUpgradeTime; updateTextbox resets that counter to 0.
                            if (isHKGWSpecialUpgrade && ((bytReUpgradeTime == 1) || (bytReUpgradeTime == 2)))
                            {
                                string str5 = "";
                                int num13 = 0;
                                bool flag5 = false;
                                bool blnVersionRead = false;
                                while (true)
                                {
                                    // Command 0xeffd reads the device's current version string;
                                    // the send is tried up to five times with no pause.
                                    if (CsConst.mySends.AddBufToSndList(null, 0xeffd, sSubnetID, sDeviceID, false, false, true, false, str, 0))
                                    {
                                        // The version text is the 22 bytes starting at reply
                                        // offset 25.
                                        byte[] destinationArray = new byte[0x16];
                                        for (int i = 0; i < 0x16; i++)
                                        {
                                            destinationArray[i] = CsConst.myReceiveTmp.myRevBuf[i + 0x19];
                                        }
                                        str5 = HDLPF.Byte2String(destinationArray);
                                        string str6 = "";
                                        if (str5.Contains("_"))
                                        {
                                            if (str5.Split(new char[] { '_' }).Length > 2)
                                            {
                                                // Joins the second and third underscore-separated
                                                // parts, so a version "A_B_C_D" gives "B_C".
                                                str6 = str5.Split(new char[] { '_' })[1] + "_" + str5.Split(new char[] { '_' })[2];
                                                // If the chosen file name already contains that
                                                // version part, the row gets 00014 and nothing is
                                                // sent.
                                                if (this.MystrPath.Contains(str6))
                                                {
                                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00014", "");
                                                    return;
                                                }
                                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00001", "");
                                                // On pass 1 a differing version clears history1 and
                                                // the upload continues. On pass 2 flag5 clears
                                                // history2 and stops the row.
                                                if (bytReUpgradeTime == 1)
                                                {
                                                    this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history1 = false;
                                                }
                                                else
                                                {
                                                    flag5 = true;
                                                }
                                            }
                                            else
                                            {
                                                // A version with fewer than three underscore parts
                                                // cannot be compared. If history1 is still set, the
                                                // row stops here; otherwise pass 2 stops it through
                                                // flag5.
                                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00001", "");
                                                if (this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history1)
                                                {
                                                    return;
                                                }
                                                if (bytReUpgradeTime == 2)
                                                {
                                                    flag5 = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00001", "");
                                            if (this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history1)
                                            {
                                                return;
                                            }
                                            if (bytReUpgradeTime == 2)
                                            {
                                                flag5 = true;
                                            }
                                        }
                                        blnVersionRead = true;
                                        break;
                                    }
                                    if (num13 > 3)
                                    {
                                        break;
                                    }
                                    num13++;
                                }
                                // No version could be read after the retries: the row gets 00013,
                                // and the same history1 and pass-2 rules as above decide whether
                                // to stop.
                                if (!blnVersionRead)
                                {
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00013", "");
                                    if (this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history1)
                                    {
                                        return;
                                    }
                                    if (bytReUpgradeTime == 2)
                                    {
                                        flag5 = true;
                                    }
                                }
                                if (flag5)
                                {
                                    this.myUpgradeHistoryOfGWs.Find(p => p.strIp == str).history2 = false;
                                    return;
                                }
                            }
                        }
                    }
                    CsConst.MyQCUpgradeBlnFinish = false;
                    iCheckValueChangeCount = 0;
                    // Keeps an existing percentage so a resumed row does not jump back; any other
                    // text, or an empty cell, becomes "0%".
                    if (dgvBulkUpgrade[6, intRowIndex].Value != null)
                    {
                        string str7 = dgvBulkUpgrade[6, intRowIndex].Value.ToString();
                        if (!str7.Contains("%"))
                        {
                            dgvBulkUpgrade[6, intRowIndex].Value = "0%";
                        }
                    }
                    else
                    {
                        dgvBulkUpgrade[6, intRowIndex].Value = "0%";
                    }
                    // Reads the whole chosen firmware file into this.source; a missing file throws
                    // and is reported by the outer catch.
                    FileStream myFileStream = new FileStream(this.MystrPath, FileMode.Open, FileAccess.Read);
                    this.source = new byte[myFileStream.Length];
                    myFileStream.Read(this.source, 0, source.Length);

                    // The file is stored encrypted, so the decrypted bytes replace this.source,
                    // and the block count is taken from the decrypted length.
                    byte[] outPutData = RenvetoMqtt.AesDecryptByte(this.source, "");
                    source = outPutData;
                    myFileStream.Flush();
                    myFileStream.Close();
                    byte[] bufSend = new byte[4];
                    int num16 = 0;
                    // Block count is the length divided by 64, rounded up: 1000 bytes gives 15
                    // remainder 40, so 16 blocks, while 1024 bytes gives exactly 16.
                    if ((source.Length % 0x40) != 0)
                    {
                        num16 = Convert.ToInt32((double) ((source.Length / 0x40) + 1));
                    }
                    else
                    {
                        num16 = Convert.ToInt32((double) (source.Length / 0x40));
                    }
                    // The count is packed big-endian into four bytes, so 16 becomes 00 00 00 10.
                    bufSend[0] = Convert.ToByte((num16 & 0xff000000L) >> 0x18);
                    bufSend[1] = Convert.ToByte(((long) (num16 & 0xff0000)) >> 0x10);
                    bufSend[2] = Convert.ToByte((num16 & 0xff00) >> 8);
                    bufSend[3] = Convert.ToByte(num16 & 0xff);
                    // Sends the block count as command 0x35ff to the device at the row's IP, with
                    // num (6000) as the final argument.
                    HDLUDP.AddBufToSndListWithIPAndPot(bufSend, 0x35ff, sSubnetID, sDeviceID, false, str, num);
                }
            }
            catch (Exception exception)
            {
                int lineIndex = Math.Max(0, exception.StackTrace.IndexOf("行号"));
                MessageBox.Show(exception.StackTrace.Substring(lineIndex, exception.StackTrace.Length - lineIndex) + exception.Message.ToString());
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void calculationWorker_RunWorkerCompleted3(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        private void calculationWorker_ProgressChanged3(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the SSL link to strIp without blocking the caller. The result shows up only as the
        /// state of CsConst.mySSLConnectObjs, which UpgradeDeviceInListBulkUpgrade polls.
        /// </summary>
        private void PTPConnectionWithSSL(string strIp)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();

            // The IP travels to the work method as its sender argument, and the DoWork event
            // arguments are not used.
            backgroundWorker.DoWork += (object o, DoWorkEventArgs ea) =>
            {
                calculationWorker_DoWork3(strIp, null);
            };
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged3);

            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted3);
            // Returns as soon as the worker starts, so a caller must not assume the connection
            // exists yet.
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// sender is the IP string passed by PTPConnectionWithSSL.
        /// </summary>
        private void calculationWorker_DoWork3(object sender, DoWorkEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Any connect exception is dropped here, so a failed connect appears to callers
                // only as a missing or disconnected link.
                HDLUDP.ConnectToTCPSSL(sender.ToString());
                HDLUDP.TimeBetwnNext(300);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the success and error text boxes from this.myUpgradeRecordObjs. It also resets
        /// bytReUpgradeTime to 0 and starts a new empty myUpgradeHistoryOfGWs, which turns the
        /// gateway re-upgrade check off until history is added again.
        /// </summary>
        private void updateTextbox()
        {
            bytReUpgradeTime = 0;
            this.myUpgradeHistoryOfGWs = new List<UpgradeHistoryOfGW>();
            this.strMessage = "";
            this.strErrorMessage = "";
            // Records are written in list order. One record can appear in both texts if it has
            // both a success and a failure entry.
            for (int i = 0; i < this.myUpgradeRecordObjs.Count; i++)
            {
                UpgradeRecordObj j = this.myUpgradeRecordObjs[i];
                if ((j.strSuccessRecord != null) && (j.strSuccessRecord.Trim() != ""))
                {
                    // Each entry reads as date-->>room(IP), a line break, then the device address
                    // followed by the record text and another line break.
                    this.strMessage = this.strMessage + j.strStartUpgradeDate + "-->>" + j.strRoomName + "(" + j.strIpAddress + ")\r\n" + j.strDeviceAddress + j.strSuccessRecord + "\r\n";
                }
                if ((j.strFailureRecord != null) && (j.strFailureRecord.Trim() != ""))
                {
                    this.strErrorMessage = this.strErrorMessage + j.strStartUpgradeDate + "-->>" + j.strRoomName + "(" + j.strIpAddress + ")\r\n" + j.strDeviceAddress + j.strFailureRecord + "\r\n";
                }
            }
            // Both boxes are replaced, not appended to, so older text that is not in the record
            // list disappears.
            this.rbSuccess.Text = this.strMessage;
            this.rbError.Text = this.strErrorMessage;
        }
    }
}
