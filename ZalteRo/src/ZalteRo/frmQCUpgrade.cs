/*
 * Starts firmware upgrades for devices listed in two grids, reading each device's gateway IP,
 * subnet ID, device ID and firmware path from fixed columns of the chosen row and storing the path
 * in the shared MystrPath field. The single-list method sends the start command 0xF82A in bursts
 * of six and resends while the shared iPAddressAnd15FEs entry for that IP is flagged as waiting.
 * The bulk method first handles the room gateway according to cboType: selection 1 runs a login
 * exchange over UDP, selection 2 runs it over an SSL connection, and any other selection skips it.
 * It then checks the device type and hardware against the firmware file name, applies the
 * per-gateway repeat-upgrade history, and sends the same start bursts. Status text for column 6
 * comes from the INI file, mostly the P2PHotelUpgrade section, and results pass between steps
 * through shared CsConst flags and reply buffers and this form's static fields.
 */
using System;
using System.Threading;

using System.ComponentModel;

using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;

using NPOI.HSSF.UserModel;

using System.Data;
using System.Net.NetworkInformation;

using System.Media;

using System.Management;
using System.Device.Location;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class frmQCUpgrade : Form
    {
        /// <summary>
        /// Starts an upgrade for one row of dgvListA and returns without reporting a result: on bad
        /// input or any exception it just stops, because the catch below swallows everything.
        /// </summary>
        private void UpgradeDeviceInList(int intRowIndex)
        {
            try
            {
                
                CsConst.MyUpgradeBlnFinish = false;
                // A row index of -1 ends the call before any grid cell is read; the cursor has not
                // been changed yet, so nothing needs restoring.
                if (intRowIndex == -1)
                    return;

                // The default port is 6000. When CsConst.myintProxy is 2, the port is whatever
                // HDLUDP.ConstPort holds at call time. The bulk method below sets ConstPort to
                // 6006 during its gateway exchange, so after that has run, this path sends to
                // 6006.
                int intPort = 6000;
                if (CsConst.myintProxy == 2)
                    intPort = HDLUDP.ConstPort;

                CsConst.isStopDealUogradeBackground = false;
                CsConst.MyUpgradeBlnFinish = false;
                Cursor.Current = Cursors.WaitCursor;
                // Columns used: 2 holds the IP, 3 the subnet ID, 4 the device ID and 7 the
                // firmware path. Convert.ToByte throws for text outside 0 to 255 or for text that
                // is not a number, and a null cell throws on ToString. The empty catch turns any
                // of these into a silent no-op.
                byte bytSubnetID = Convert.ToByte(dgvListA[3, intRowIndex].Value.ToString());
                byte bytDeviceID = Convert.ToByte(dgvListA[4, intRowIndex].Value.ToString());
                string sIp = dgvListA[2, intRowIndex].Value.ToString().Trim();
                DateTime myTimeSendTest = DateTime.Now;
                int iInt = 1;
                // MystrPath is a shared form field, so the chosen row's firmware path stays
                // visible to any other code of this form that reads it after this call.
                MystrPath = dgvListA[7, intRowIndex].Value.ToString();

            // Each pass through L0 clears the E54D queue and sends a fresh burst of six 0xF82A
            // commands. The timeout below jumps back here to resend.
            L0:
                {
                    // Clearing first drops any entries left from earlier traffic, so only entries
                    // queued after this burst remain in the queue.
                    UDPReceive.CMD_E54DQueue.Clear();
                    for (int i = 0; i < 6; i++) // 6 cmd in 1 loop
                        HDLUDP.AddBufToSndListWithIPAndPot(null, 0xF82A, bytSubnetID, bytDeviceID, false, sIp, intPort);

                    DateTime myTimeReceive = DateTime.Now;
                    // The wait lasts only while an iPAddressAnd15FEs entry for this IP exists and
                    // has bIsWaitFor15FE set. If there is no entry, or the flag is already false,
                    // the method returns straight after the first burst.
                    while (iPAddressAnd15FEs.Find(p => p.strIPAddress == sIp) != null && iPAddressAnd15FEs.Find(p => p.strIPAddress == sIp).bIsWaitFor15FE)
                    {
                        myTimeReceive = DateTime.Now;
                        // iInt starts at 1 and grows by one each time more than 1000 passes by
                        // RENVETOSysPF.Compare. The values 2 to 9 each trigger a resend, and
                        // reaching 10 breaks out. That gives one initial burst plus eight resends,
                        // 54 commands at most.
                        if (RENVETOSysPF.Compare(myTimeReceive, myTimeSendTest) > 1000)
                        {
                            myTimeSendTest = DateTime.Now;
                            iInt++;
                            if (iInt >= 10)
                                break;
                            // Jumping back to L0 re-clears the queue and resends. myTimeSendTest
                            // was just reset, so the next interval is measured from this resend.
                            goto L0;
                        }
                    }
                }
            }
            catch
            {
            }
            // The cursor is restored after the try. An early return from inside the try skips this
            // line, but the only such return comes before the cursor is changed.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Upgrades one row of dgvBulkUpgrade. Its sequence is: an optional login to the room
        /// gateway chosen by cboType, device type and hardware checks against the firmware path,
        /// the repeat-upgrade history check, and then the 0xF82A start bursts. It never throws;
        /// each failure writes an INI status text into column 6 and returns.
        /// </summary>
        private void UpgradeDeviceInListBulkUpgrade(int intRowIndex)
        {
            try
            {              

                CsConst.MyQCUpgradeBlnFinish = false;
                if (intRowIndex == -1)
                    return;

                // A row index past the end of the grid is ignored, as is -1, so a stale index from
                // a grid that has since been cleared does nothing.
                if (!(dgvBulkUpgrade.Rows.Count > intRowIndex))
                    return;
                   
                // The bulk path always uses port 6006 and ignores CsConst.myintProxy, unlike
                // UpgradeDeviceInList.
                int intPort = 6006;

                CsConst.isStopDealUogradeBackground = false;
                CsConst.MyQCUpgradeBlnFinish = false;
                Cursor.Current = Cursors.WaitCursor;
                // This reads the same column layout as dgvListA: 2 holds the IP, 3 and 4 the
                // subnet and device IDs, and 7 the firmware path. A bad value throws and ends up
                // in the catch at the end, which shows the stack trace.
                byte bytSubnetID = Convert.ToByte(dgvBulkUpgrade[3, intRowIndex].Value.ToString());
                byte bytDeviceID = Convert.ToByte(dgvBulkUpgrade[4, intRowIndex].Value.ToString());
                string sIp = dgvBulkUpgrade[2, intRowIndex].Value.ToString().Trim();
                DateTime myTimeSendTest = DateTime.Now;
                int iInt = 1;
                MystrPath = dgvBulkUpgrade[7, intRowIndex].Value.ToString();

                HotelSystem.RoomListWithNeedUpgradeDevicesList tmpRoom = null;
                // needUploadDevice opens the device checks and start bursts below. Selections 1
                // and 2 set it only after the gateway accepts the login; any other selection sets
                // it at once.
                bool needUploadDevice = false;//有时需要升级的不止是网关一个设备,所以需要额外加判断
                {
                    // Selection 1 logs in to the room gateway over plain UDP, using the room
                    // credentials from CsConst.myRoomListWithNeedUpgradeDevicesList.
                    if (cboType.SelectedIndex == 1)
                    {
                        // The first room whose sIp equals the row's IP is used, so when two rooms
                        // share an IP the later ones are never chosen.
                        foreach (HotelSystem.RoomListWithNeedUpgradeDevicesList room in CsConst.myRoomListWithNeedUpgradeDevicesList)
                        {
                            if (room.sIp == sIp)
                            {
                                tmpRoom = room;
                                break;
                            }
                        }
                        if (tmpRoom != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // A null user name, IP, room name or password returns without writing
                            // any status, unlike a missing room, which writes the 00000 text. The
                            // wait cursor stays set in that case, because the return skips the
                            // reset at the end.
                            if (tmpRoom.sUserName == null)
                                return;
                            if (tmpRoom.sIp == null)
                                return;
                            if (tmpRoom.sRoomName == null)
                                return;
                            if (tmpRoom.sPassword == null)
                                return;

                            // tt counts failed login attempts. The inner loop retries while tt is
                            // 0 to 3 and gives up on the next failure, so there are five sends at
                            // most, with a 1000 pause after each failure, before the 00000 text is
                            // written and the method returns.
                            int tt = 0;
                            bool ttB = false;
                            while (tt < 4 && !ttB)
                            {
                                while (true)
                                {
                                    // This sets the global HDLUDP.ConstPort, so the change
                                    // outlasts this call and affects UpgradeDeviceInList whenever
                                    // myintProxy is 2.
                                    HDLUDP.ConstPort = 6006;

                                    byte[] myRevBuf = new byte[12];
                                    myRevBuf[0] = byte.Parse(CsConst.myLocalIP.Split('.')[0].ToString());
                                    myRevBuf[1] = byte.Parse(CsConst.myLocalIP.Split('.')[1].ToString());
                                    myRevBuf[2] = byte.Parse(CsConst.myLocalIP.Split('.')[2].ToString());
                                    myRevBuf[3] = byte.Parse(CsConst.myLocalIP.Split('.')[3].ToString());
                                    myRevBuf[4] = 0x17;
                                    myRevBuf[5] = 0x70;
                                    myRevBuf[6] = Convert.ToByte(tmpRoom.sIp.Split('.')[0]);
                                    myRevBuf[7] = Convert.ToByte(tmpRoom.sIp.Split('.')[1]);
                                    myRevBuf[8] = Convert.ToByte(tmpRoom.sIp.Split('.')[2]);
                                    myRevBuf[9] = Convert.ToByte(tmpRoom.sIp.Split('.')[3]);
                                    myRevBuf[10] = Convert.ToByte(Convert.ToInt32(6006) / 256);
                                    myRevBuf[11] = Convert.ToByte(Convert.ToInt32(6006) % 256);

                                    // The room IP is added to CsConst.myDestIps only once, so
                                    // repeated attempts do not add duplicate entries.
                                    if (!CsConst.myDestIps.Contains(tmpRoom.sIp))
                                    {
                                        CsConst.myDestIps.Add(tmpRoom.sIp);
                                    }
                                    #region 再做一次匹对操作
                                    // The 66-byte login packet starts zero-filled, so each field
                                    // shorter than its slot keeps trailing zeros. The layout is:
                                    // room name at 0 for up to 20 bytes, user name at 20 for up to
                                    // 8, the encrypted password at 28, a random value at 36, time
                                    // at 44 to 49, and two fixed strings at 50 and 60.
                                    byte[] bufTa = new byte[66];
                                    byte[] bufToPa = new byte[8];
                                    // Over-long names are cut to 20 bytes. For example, a name
                                    // that StringToByte turns into 25 bytes keeps its first 20,
                                    // and one that gives 7 bytes fills offsets 0 to 6 and leaves 7
                                    // to 19 at zero.
                                    byte[] buffer = HDLUDP.StringToByte(tmpRoom.sRoomName);
                                    if (buffer.Length <= 20)
                                        Array.Copy(buffer, 0, bufTa, 0, buffer.Length);
                                    else
                                        Array.Copy(buffer, 0, bufTa, 0, 20);
                                    buffer = HDLUDP.StringToByte(tmpRoom.sUserName);
                                    if (buffer.Length <= 8)
                                        Array.Copy(buffer, 0, bufTa, 20, buffer.Length);
                                    else
                                        Array.Copy(buffer, 0, bufTa, 20, 8);

                                    // 产生8随机数
                                    buffer = new byte[8];
                                    // Eight fresh random bytes are drawn for every attempt. The
                                    // same bytes are stored at offset 36 and passed to the
                                    // password encryption below, so each packet carries the value
                                    // its password was encrypted with.
                                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                                    {
                                        rng.GetBytes(buffer);
                                    }
                                    Array.Copy(buffer, 0, bufTa, 36, buffer.Length);

                                    // The password is cut or zero-padded to exactly 8 bytes before
                                    // encryption. The encrypted result is then copied in at offset
                                    // 28 with whatever length encryption returns.
                                    byte[] Datab = HDLUDP.StringToByte(tmpRoom.sPassword);

                                    if (Datab.Length <= 8)
                                        Datab.CopyTo(bufToPa, 0);
                                    else
                                        Array.Copy(Datab, 0, bufToPa, 0, 8);
                                    bufToPa = RENVETOSysPF.encryption(buffer, 8, bufToPa, 8);
                                    Array.Copy(bufToPa, 0, bufTa, 28, bufToPa.Length);
                                    // The local time is packed as six single bytes, with the year
                                    // stored as its offset from 2000 so that it fits one byte.
                                    bufTa[44] = (byte)(DateTime.Now.Year - 2000);
                                    bufTa[45] = (byte)DateTime.Now.Month;
                                    bufTa[46] = (byte)DateTime.Now.Day;
                                    bufTa[47] = (byte)DateTime.Now.Hour;
                                    bufTa[48] = (byte)DateTime.Now.Minute;
                                    bufTa[49] = (byte)DateTime.Now.Second;

                                    // The two fixed strings are placed at offsets 50 and 60, which
                                    // sets the packet's last ten bytes as far as the strings
                                    // reach.
                                    bufToPa = HDLUDP.StringToByte("Easy Design");
                                    Array.Copy(bufToPa, 0, bufTa, 50, bufToPa.Length);


                                    bufToPa = HDLUDP.StringToByte("V1.29");
                                    Array.Copy(bufToPa, 0, bufTa, 60, bufToPa.Length);
                                    CsConst.MyQCUpgradeBlnFinish = false;
                                    // Resetting iCheckValueChangeCount and MyQCUpgradeBlnFinish
                                    // before each send starts every attempt from a clean state in
                                    // those shared values.
                                    iCheckValueChangeCount = 0;
                                    // The packet goes as command 0x303F to subnet and device 0xff
                                    // at the room IP. The attempt counts as accepted only when the
                                    // send returns true and byte 25 of
                                    // CsConst.myReceiveTmp.myRevBuf equals 0xF8. Any other value
                                    // there is treated like a failed send.
                                    if (CsConst.mySends.AddBufToSndList(bufTa, 0x303F, 0xff, 0xff, false, false, true, false, tmpRoom.sIp, 0))
                                    {
                                        if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8)
                                        {
                                            ttB = true;
                                            needUploadDevice = true;
                                        }
                                        else
                                        {
                                            // Each failure raises tt, pauses 1000 and goes round
                                            // the inner loop again. It does not go back to the
                                            // outer while, so the tt < 4 test here is what ends
                                            // the retries.
                                            if (tt < 4)
                                            {
                                                tt++;
                                                HDLUDP.TimeBetwnNext(1000);
                                                continue;
                                            }
                                            else
                                            {
                                                // Column 6 gets the 00000 text from the
                                                // P2PHotelUpgrade section of the INI file. The same
                                                // key is used for every login failure in both
                                                // gateway paths.
                                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (tt < 4)
                                        {
                                            tt++;
                                            HDLUDP.TimeBetwnNext(1000);
                                            continue;
                                        }
                                        else
                                        {
                                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                            return;
                                        }
                                    }
                                    break;
                                    #endregion
                                }
                                if (tt > 3)
                                {
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                }
                            }
                        }
                        else
                        {
                            // If no room matches the row's IP, the row is marked with the 00000
                            // text and nothing is sent.
                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                            return;
                        }
                    }
                    else if (cboType.SelectedIndex == 2)
                    {
                        // Selection 2 runs the same login exchange over an SSL connection to the
                        // gateway, kept in CsConst.mySSLConnectObjs and looked up by gateway IP.
                        foreach (HotelSystem.RoomListWithNeedUpgradeDevicesList room in CsConst.myRoomListWithNeedUpgradeDevicesList)
                        {
                            if (room.sIp == sIp)
                            {
                                tmpRoom = room;
                                break;
                            }
                        }
                        if (tmpRoom != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            if (tmpRoom.sUserName == null)
                                return;
                            if (tmpRoom.sIp == null)
                                return;
                            if (tmpRoom.sRoomName == null)
                                return;
                            if (tmpRoom.sPassword == null)
                                return;
                            // tt counts reconnect rounds. The code can jump back to L0 when tt is
                            // 0 or 1, so there are three connection rounds at most before the
                            // 00000 text is written.
                            int tt = 0;
                        L0:
                            {
                                try
                                {
                                    // A new connection is opened only when no object exists for
                                    // this IP, or when its client is null or not connected. A live
                                    // connection is reused.
                                    if (CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp) == null)
                                    {
                                        PTPConnectionWithSSL(tmpRoom.sIp);
                                    }
                                    else
                                    {
                                        if (CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client == null ||
                                    !CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client.Connected)
                                        {
                                            PTPConnectionWithSSL(tmpRoom.sIp);
                                        }
                                    }
                                    
                                    

                                    // MyEnterProjectWay is set to 9 on every round, before the
                                    // send attempts, so the send path sees this mode during the
                                    // exchange.
                                    CsConst.MyEnterProjectWay = 9;

                                    // Within each round, t counts attempts from 0 and is reset to
                                    // 0 whenever L0 is re-entered. At most five attempts are made
                                    // before the round ends.
                                    int t = 0;
                                    bool tB = false;
                                    while (t < 4 && !tB)
                                    {
                                         while (true)
                                           {
                                              // The login is sent only while the connection is up.
                                              // Otherwise the else branch sleeps 1000 and tries
                                              // again, giving the connection time to come up.
                                              if (CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp) != null &&
                                               CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client != null &&
                                               CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client.Connected)
                                                  {
                                                  HDLUDP.ConstPort = 6006;

                                                     byte[] myRevBuf = new byte[12];
                                                     myRevBuf[0] = byte.Parse(CsConst.myLocalIP.Split('.')[0].ToString());
                                                     myRevBuf[1] = byte.Parse(CsConst.myLocalIP.Split('.')[1].ToString());
                                                     myRevBuf[2] = byte.Parse(CsConst.myLocalIP.Split('.')[2].ToString());
                                                     myRevBuf[3] = byte.Parse(CsConst.myLocalIP.Split('.')[3].ToString());
                                                     myRevBuf[4] = 0x17;
                                                     myRevBuf[5] = 0x70;
                                                     myRevBuf[6] = Convert.ToByte(tmpRoom.sIp.Split('.')[0]);
                                                     myRevBuf[7] = Convert.ToByte(tmpRoom.sIp.Split('.')[1]);
                                                     myRevBuf[8] = Convert.ToByte(tmpRoom.sIp.Split('.')[2]);
                                                     myRevBuf[9] = Convert.ToByte(tmpRoom.sIp.Split('.')[3]);
                                                     myRevBuf[10] = Convert.ToByte(Convert.ToInt32(6006) / 256);
                                                     myRevBuf[11] = Convert.ToByte(Convert.ToInt32(6006) % 256);

                                                     if (!CsConst.myDestIps.Contains(tmpRoom.sIp))
                                                     {
                                                        CsConst.myDestIps.Add(tmpRoom.sIp);
                                                     }
                                                     #region 再做一次匹对操作
                                                     byte[] bufTa = new byte[66];
                                                     byte[] bufToPa = new byte[8];
                                                     byte[] buffer = HDLUDP.StringToByte(tmpRoom.sRoomName);
                                                     if (buffer.Length <= 20)
                                                        Array.Copy(buffer, 0, bufTa, 0, buffer.Length);
                                                     else
                                                        Array.Copy(buffer, 0, bufTa, 0, 20);
                                                     buffer = HDLUDP.StringToByte(tmpRoom.sUserName);
                                                     if (buffer.Length <= 8)
                                                        Array.Copy(buffer, 0, bufTa, 20, buffer.Length);
                                                     else
                                                        Array.Copy(buffer, 0, bufTa, 20, 8);

                                                     // 产生8随机数
                                                     buffer = new byte[8];
                                                     using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                                                     {
                                                        rng.GetBytes(buffer);
                                                     }
                                                     Array.Copy(buffer, 0, bufTa, 36, buffer.Length);

                                                     byte[] Datab = HDLUDP.StringToByte(tmpRoom.sPassword);

                                                     if (Datab.Length <= 8)
                                                        Datab.CopyTo(bufToPa, 0);
                                                     else
                                                        Array.Copy(Datab, 0, bufToPa, 0, 8);
                                                     bufToPa = RENVETOSysPF.encryption(buffer, 8, bufToPa, 8);
                                                     Array.Copy(bufToPa, 0, bufTa, 28, bufToPa.Length);
                                                     bufTa[44] = (byte)(DateTime.Now.Year - 2000);
                                                     bufTa[45] = (byte)DateTime.Now.Month;
                                                     bufTa[46] = (byte)DateTime.Now.Day;
                                                     bufTa[47] = (byte)DateTime.Now.Hour;
                                                     bufTa[48] = (byte)DateTime.Now.Minute;
                                                     bufTa[49] = (byte)DateTime.Now.Second;

                                                     bufToPa = HDLUDP.StringToByte("Easy Design");
                                                     Array.Copy(bufToPa, 0, bufTa, 50, bufToPa.Length);


                                                     bufToPa = HDLUDP.StringToByte("V1.29");
                                                     Array.Copy(bufToPa, 0, bufTa, 60, bufToPa.Length);
                                                     iCheckValueChangeCount = 0;
                                                     CsConst.MyQCUpgradeBlnFinish = false;
                                                     // The packet is built as in selection 1 and goes out
                                                     // as command 0x303F. Acceptance again means byte 25
                                                     // of the reply buffer equals 0xF8.
                                                     if (CsConst.mySends.AddBufToSndList(bufTa, 0x303F, 0xff, 0xff, false, false, true, false, tmpRoom.sIp, 0))
                                                     {
                                                           if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8)
                                                           {
                                                              tB = true;
                                                              needUploadDevice = true;
                                                           }
                                                           else
                                                           {
                                                               // A rejected reply retries at once with no pause,
                                                               // while a failed send below waits 1000 first.
                                                               if (t < 4)
                                                               {
                                                                   t++;
                                                                   continue;
                                                               }
                                                               else
                                                               {
                                                                   dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                                                   return;
                                                               }
                                                           }
                                                     }
                                                     else
                                                     {
                                                           if (t < 4)
                                                           {
                                                               t++;
                                                               HDLUDP.TimeBetwnNext(1000);
                                                               continue;
                                                           }
                                                           else
                                                           {
                                                              dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                                              return;
                                                           }
                                                     }
                                                     break;
                                                     #endregion
                                                 }
                                              else
                                              {
                                                  // With the connection down, each of the first four
                                                  // checks sleeps 1000. At t equal to 4 this branch
                                                  // falls through to the break, so an unreachable
                                                  // gateway costs about four seconds per round.
                                                  if (t < 4)
                                                  {
                                                      t++;
                                                      System.Threading.Thread.Sleep(1000);
                                                      continue;
                                                  }
                                              }
                                              break;
                                           }
                                              // The round ended without a login only when t is
                                              // above 3. With tt below 2 and the connection still
                                              // down, the code reconnects through L0. With tt at 2
                                              // the row gets the 00000 text, and because
                                              // needUploadDevice stays false no upgrade is sent.
                                              if (t > 3)
                                              {
                                                if (tt < 2)
                                                {
                                                    if (CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp) == null ||
                                                     CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client == null ||
                                                     !CsConst.mySSLConnectObjs.Find(i => i.strCurrentSSLGatewayIpAddress == tmpRoom.sIp).client.Connected)
                                                    {
                                                        tt++;
                                                        goto L0;
                                                    }
                                                }
                                                else
                                                {
                                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                                }
                                              }
                                    }
                                }
                                catch (Exception E)
                                {
                                    // The shown text starts at the first 行号 marker in the stack
                                    // trace, or covers the whole trace when there is none. After
                                    // the message, the exchange is retried through L0 while tt is
                                    // below 2, and otherwise the row is marked with 00000.
                                    int iLineIndex = E.StackTrace.IndexOf("行号");
                                    if (iLineIndex < 0)
                                        iLineIndex = 0;
                                    MessageBox.Show(E.StackTrace.Substring(iLineIndex, E.StackTrace.Length - iLineIndex) + E.Message.ToString());
                                    if(tt<2)
                                    {
                                        tt++;
                                        goto L0;
                                    }
                                    else
                                    {
                                        dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "");
                                        return;
                                    }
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
                        // Any other selection skips the gateway login entirely and goes straight
                        // to the device checks.
                        needUploadDevice = true;
                    }
                    if (needUploadDevice)
                    {
                        string strDevType = "";
                        int iint = 0;
                        bool booll = false;
                        int inint = 0;
                        // bbb stays true unless column 6 already shows a progress value above
                        // zero.
                        bool bbb = true;
                        {
                            while (true)
                            {
                                CsConst.MyQCUpgradeBlnFinish = false;
                                iCheckValueChangeCount = 0;
                                // A cell such as "35%" is reduced to 35, which is above zero, so
                                // the loop breaks and skips the type and hardware checks for a row
                                // already in progress. "0%" still runs them. Text that contains
                                // "%" but is not a number makes Convert.ToInt16 throw into the
                                // outer catch.
                                if (dgvBulkUpgrade[6, intRowIndex].Value != null && dgvBulkUpgrade[6, intRowIndex].Value.ToString() != "")
                                {
                                    string strNumber = dgvBulkUpgrade[6, intRowIndex].Value.ToString();
                                    if (strNumber.Contains("%"))
                                    {
                                        strNumber = strNumber.Replace("%", "").Trim();
                                        int i;
                                        i = Convert.ToInt16(strNumber);
                                        if (i > 0)
                                            bbb = false;
                                    }
                                }
                               
                                if (!bbb)
                                {
                                    break;
                                }
                                // Command 0x000e asks the device for its type. booll stays true
                                // once any attempt has succeeded, so a later retry relies on
                                // strDevType to detect failure.
                                if (CsConst.mySends.AddBufToSndList(null, 0x000e, bytSubnetID, bytDeviceID, false, false, true, false, sIp, 0))
                                {
                                    booll = true;
                                    // The type code is read big-endian from reply bytes 19 and 20.
                                    // For example, 0x01 and 0x2C give 1 × 256 + 44 = 300.
                                    iint = CsConst.myReceiveTmp.myRevBuf[19] * 256 + CsConst.myReceiveTmp.myRevBuf[20];

                                    // isHKGWSpecialUpgrade is a static field, so the result for
                                    // this device remains set after the call and is what the
                                    // repeat-upgrade step below checks.
                                    if (GatewayDeviceTypeList.IPModuleWithHotelP2P.Contains(iint))
                                    {
                                        isHKGWSpecialUpgrade = true;
                                    }
                                    else
                                    {
                                        isHKGWSpecialUpgrade = false;
                                    }

                                    string[] renvetoWith20 = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(iint);
                                    strDevType = renvetoWith20[0];
                                    // The type's display name is shown in column 8 whether or not
                                    // the later checks pass.
                                    dgvBulkUpgrade[8, intRowIndex].Value = renvetoWith20[0];
                                }
                                // With no reply or an empty type name, the code retries up to four
                                // more times, pausing 1000 before each. It then writes the 00006
                                // text and returns.
                                if (!booll || strDevType == "")
                                {
                                    if (inint < 4)
                                    {
                                        inint++;
                                        HDLUDP.TimeBetwnNext(1000);
                                        continue;
                                    }
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00006", "");
                                    return;
                                }

                                // Only the segment right after the first '-' is kept. For example,
                                // "RENVETO-AB-2" becomes "AB", so anything after a second '-' is
                                // dropped.
                                if (strDevType.Contains("RENVETO-"))
                                {
                                    strDevType = strDevType.Split('-')[1];
                                }

                                // Both strings are lowercased and have '-' turned into '_' before
                                // the containment test. For example, type "AB-12" matches a path
                                // ending in "ab_12_v3.bin". A path without the type name gets the
                                // 00005 text.
                                if (!MystrPath.Replace('-', '_').ToLower().Contains(strDevType.Replace('-', '_').ToLower()))
                                {
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00005", "");
                                    return;
                                }

                                // Types in the mini-sensor list skip the hardware read, so their
                                // firmware is checked by type name only.
                                if (!Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(iint))
                                {
                                    int i = 0;
                                    string DevHware = "";
                                    while (true)
                                    {
                                        CsConst.MyQCUpgradeBlnFinish = false;
                                        iCheckValueChangeCount = 0;
                                        // The hardware string is read up to five times in a row
                                        // with no pause, stopping at the first answer that is not
                                        // "N/A".
                                        DevHware = RenvetoUdpPublicFunctions.ReadDeviceHardwareInformation(bytSubnetID, bytDeviceID, false, false, sIp);
                                        if (DevHware != "N/A")
                                        {
                                            break;
                                        }
                                        if (i < 4)
                                        {
                                            i++;
                                            continue;
                                        }
                                        break;
                                    }
                                    // The markers are tested in the order stm, apm, mega32, and
                                    // the first one found in the hardware string must also appear
                                    // in the lowercased path, or the row gets the 00004 text. A
                                    // hardware string with none of these markers, other than
                                    // "N/A", passes without a path check.
                                    if (DevHware.ToLower().Contains("stm"))
                                    {
                                        if (!MystrPath.ToLower().Contains("stm"))
                                        {
                                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00004", "");
                                            return;
                                        }
                                    }
                                    else if (DevHware.ToLower().Contains("apm"))
                                    {
                                        if (!MystrPath.ToLower().Contains("apm"))
                                        {
                                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00004", "");
                                            return;
                                        }
                                    }
                                    else if (DevHware.ToLower().Contains("mega32"))
                                    {
                                        if (!MystrPath.ToLower().Contains("mega32"))
                                        {
                                            dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00004", "");
                                            return;
                                        }
                                    }
                                    else if (DevHware == "N/A")
                                    {
                                        // Still reading "N/A" after five tries means the hardware
                                        // is unknown. The row gets the 00011 text and no upgrade
                                        // is started.
                                        dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00011", "");
                                        return;
                                    }
                                }
                                break;
                            }
                        }
                        //重复升级机制
                        if (myUpgradeHistoryOfGWs != null && myUpgradeHistoryOfGWs.Count > 0 && myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp) != null)
                        {
                            if (!(!myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history1 && !myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history2)
                                || (!myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history2 && !myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history1))
                            {
                                // The repeat step runs only for gateway types in the hotel P2P
                                // list, and only while bytReUpgradeTime is 1 or 2. It looks up
                                // this gateway's UpgradeHistoryOfGW entry by IP in
                                // myUpgradeHistoryOfGWs.
                                if (isHKGWSpecialUpgrade && (bytReUpgradeTime == 1 || bytReUpgradeTime == 2))
                                {
                                    string strAsk = "";
                                    int iNint = 0;
                                    bool bl = false;
                                    while(true)
                                    {
                                        // Command 0xEFFD is sent, and 22 bytes starting at reply
                                        // offset 25 are turned into text for comparison with the
                                        // firmware path.
                                        if (CsConst.mySends.AddBufToSndList(null, 0xEFFD, bytSubnetID, bytDeviceID, false, false, true, false, sIp, 0))
                                        {
                                            byte[] bb = new byte[22];
                                            for (int j = 0; j < 22; j++)
                                            {
                                                bb[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                                            }
                                            strAsk = HDLPF.Byte2String(bb);
                                            string AskStr = "";
                                            if (strAsk.Contains("_"))
                                            {
                                                if (strAsk.Split('_').Length > 2)
                                                {
                                                    
                                                    // The second and third '_' segments are joined. For
                                                    // example, "X_A_B_C" gives "A_B". When the path
                                                    // already contains that pair, the row gets the 00014
                                                    // text and the call ends without sending the
                                                    // upgrade.
                                                    AskStr = strAsk.Split('_')[1] + "_" + strAsk.Split('_')[2];
                                                    if (MystrPath.Contains(AskStr))
                                                    {
                                                        dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00014", "");
                                                        return;
                                                    }
                                                    else
                                                    {
                                                    // When the pair is not in the path, the row gets the
                                                    // 00001 text. On repeat pass 1, history1 is cleared
                                                    // and the upgrade goes on. On pass 2, bl is set, so
                                                    // Lft clears history2 and returns without upgrading.
                                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00001", "");
                                                    if (bytReUpgradeTime == 1)
                                                    {
                                                        myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history1 = false;
                                                    }
                                                    else if (bytReUpgradeTime == 2)
                                                    {
                                                        bl = true;
                                                    }
                                                    }
                                                }
                                                else
                                                {
                                                    // With fewer than three segments, or no '_' at all,
                                                    // the pair cannot be compared. A gateway whose
                                                    // history1 is still set returns here. Otherwise,
                                                    // pass 2 stops through bl, and pass 1 goes on to
                                                    // upgrade.
                                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00001", "");
                                                    if (myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history1)
                                                    {
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        if (bytReUpgradeTime == 2)
                                                        {
                                                            bl = true;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00001", "");
                                                    if (myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history1)
                                                    {
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        if (bytReUpgradeTime == 2)
                                                        {
                                                            bl = true;
                                                        }
                                                    }
                                            }
                                            // Every successful 0xEFFD reply leaves the loop
                                            // through Lft, so bl is acted on only after one
                                            // comparison.
                                            goto Lft;
                                        }
                                        else
                                        {
                                            // A failed 0xEFFD send is retried while iNint is 0 to
                                            // 3, for five sends in all with no pause.
                                            if (iNint <= 3)
                                            {
                                                iNint++;
                                                continue;
                                            }
                                            else
                                            {
                                                // With no reply, the row gets the 00013 text and the
                                                // same history1 and pass-2 rules as an unreadable
                                                // answer apply before the loop is left.
                                                dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00013", "");
                                                if (myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history1)
                                                {
                                                    return;
                                                }
                                                else
                                                {
                                                    if (bytReUpgradeTime == 2)
                                                    {
                                                        bl = true;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    // Lft is where bl is applied: history2 on this gateway's entry
                                    // is cleared and the call ends before the start burst.
                                    Lft:
                                    if (bl)
                                    {
                                        myUpgradeHistoryOfGWs.Find(p => p.strIPAddress == sIp).history2 = false;
                                        return;
                                    }
                                }
                            }
                        }
                        // From here on the upgrade start is sent, so the shared finish flag and
                        // change counter are reset first.
                        CsConst.MyQCUpgradeBlnFinish = false;
                        iCheckValueChangeCount = 0;
                        // An existing progress value such as "35%" is kept. A status text, or an
                        // empty cell, is replaced with "0%".
                        if (dgvBulkUpgrade[6, intRowIndex].Value != null)
                        {
                            string strAsk = dgvBulkUpgrade[6, intRowIndex].Value.ToString();
                                if (!strAsk.Contains("%"))
                                {
                                dgvBulkUpgrade[6, intRowIndex].Value = 0.ToString() + "%";
                                }
                        }
                        else
                        {
                            dgvBulkUpgrade[6, intRowIndex].Value = 0.ToString() + "%";
                        }
                    // The L14 burst works like L0 in UpgradeDeviceInList: six 0xF82A commands to
                    // the IP on port 6006, repeated while this IP's iPAddressAnd15FEs entry is
                    // waiting.
                    L14:
                        for (int i = 0; i < 6; i++) // 6 cmd in 1 loop
                            HDLUDP.AddBufToSndListWithIPAndPot(null, 0xF82A, bytSubnetID, bytDeviceID, false, sIp, intPort);

                        DateTime myTimeReceive = DateTime.Now;
                        while (iPAddressAnd15FEs.Find(p => p.strIPAddress == sIp) != null && iPAddressAnd15FEs.Find(p => p.strIPAddress == sIp).bIsWaitFor15FE)
                        {
                            myTimeReceive = DateTime.Now;
                            // myTimeSendTest was taken when the method began, so time spent on the
                            // login and checks counts toward the first interval and the first
                            // resend can come at once. iInt starts at 1, which allows eight
                            // resends before the limit.
                            if (RENVETOSysPF.Compare(myTimeReceive, myTimeSendTest) > 1000)
                            {
                                myTimeSendTest = DateTime.Now;
                                iInt++;
                                if (iInt >= 10)
                                {
                                    // Reaching iInt 10 while still waiting writes the 99928 text
                                    // from the INI public section and returns.
                                    dgvBulkUpgrade[6, intRowIndex].Value = CsConst.mstrINIDefault.IniReadValue("public", "99928", "");
                                    return;
                                }
                                goto L14;
                            }
                        }
                    }
                }

            }
            catch (Exception E)
            {
                // Any exception not handled inside the selection 2 path lands here. The stack
                // trace is shown from the 行号 marker on and the row is left as it was, with no
                // status text written.
                int iLineIndex = E.StackTrace.IndexOf("行号");
                if (iLineIndex < 0)
                    iLineIndex = 0;
                MessageBox.Show(E.StackTrace.Substring(iLineIndex, E.StackTrace.Length - iLineIndex) + E.Message.ToString());
            }
            // On success this restores the cursor. The returns inside the try skip it, as do the
            // early null-credential returns.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This handler matches BackgroundWorker.RunWorkerCompleted. Its body takes no action, so
        /// attaching it changes nothing when a worker finishes.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted3(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {

            }
            catch
            {
            }

        }

        /// <summary>
        /// This handler matches BackgroundWorker.ProgressChanged. Its body takes no action, so
        /// progress in the grid comes only from the column 6 writes in the upgrade methods above.
        /// </summary>
        private void calculationWorker_ProgressChanged3(object sender, ProgressChangedEventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }
    }
}
