/*
 * Turns the gateway's raw TCP byte stream into messages, and separately fetches the home's local
 * secret. Run starts an asynchronous receive into a fresh buffer. ReceiveMessage appends the bytes
 * that arrived to byteList and calls ReceiveMessageDel, which starts RunTcpReceiveDel unless
 * isCheckbytList shows a parse is already running; it then re-arms Run. RunTcpReceiveDel cuts
 * complete topic frames and hex frames off byteList (or udpByteList when intType is 1), passes
 * each one to Receive or Gateway_receiveEvent, and leaves partial frames for a later call.
 * GetGatewaylocalSecret takes no part in receiving and fills localSecret from the signed-in
 * account's cloud data.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;
using System.Diagnostics;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Parses the front of the chosen buffer again and again: intType 1 uses udpByteList, any
        /// other value uses byteList. It understands two framings. The first is a text header
        /// "Topic:/..." and a "Length:n" line, counted with two line breaks after it, followed by n
        /// payload bytes. The second is a binary frame starting with "hex", whose length comes from
        /// the bytes at 7, 8, 9 and BackupMaxSendByteOnce and which spans 11 bytes plus that
        /// length. Each full frame is delivered and removed, and the label tets restarts on what
        /// remains.
        /// </summary>
        public static void RunTcpReceiveDel(GateWayCommon gateway, int intType = 0)
        {
            try
            {
                // Marks a parse as running so ReceiveMessageDel does not start another one; the
                // flag is reset at the end, even after an exception.
                gateway.isCheckbytList = true;
                byte[] buf = null;
            tets:
                if (!(gateway.byteList == null || gateway.byteList.Count <= 0))
                {
                    buf = new byte[gateway.byteList.Count];
                    if (intType == 1)
                        buf = new byte[gateway.udpByteList.Count];
                    // Reached when udpByteList is empty; nothing is parsed and the method exits.
                    if (buf.Length == 0)
                    {
                        buf = null;
                        goto endTcpReceive;
                    }
                    string str;
                    if (intType == 1)
                    {
                        for (int i = 0; i < gateway.udpByteList.Count; i++)
                        {
                            if (i < buf.Length)
                                buf[i] = gateway.udpByteList[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < gateway.byteList.Count; i++)
                        {
                            if (i < buf.Length)
                                buf[i] = gateway.byteList[i];
                        }
                    }
                    
                    // The text is decoded only to find markers and split header lines. Payloads
                    // are still copied from the raw list, so binary bytes inside them do not
                    // disturb the result.
                    str = Encoding.UTF8.GetString(buf);
                    // When neither marker is present, nothing is trimmed, so the bytes stay queued
                    // until a later call sees more data.
                    if (!(str.Contains("hex") || str.Contains("Topic:/")))
                    {
                        goto endTcpReceive;
                    }

                    int itopic = str.IndexOf("Topic:/");
                    // Taken only when the buffer begins exactly with a topic header; otherwise the
                    // else branch first discards the bytes before the next marker.
                    if (itopic == 0)
                    {
                        // Empty entries are dropped, so the blank line after Length disappears and
                        // arr[i + 2] is the payload text that follows the header.
                        string[] arr = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i] != null)
                            {
                                if (arr[i].StartsWith("Topic") && arr.Length > (i + 2) && arr[i + 1].Contains("Length"))
                                {
                                    // When the next frame's header follows the payload with no
                                    // line break, only the part before it is kept as the payload
                                    // text.
                                    if (arr[i + 2].Contains("Topic:/"))
                                        arr[i + 2] = arr[i + 2].Split(new string[] { "Topic:/" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    int len = int.Parse(arr[i + 1].Trim().Replace("Length:", ""));
                                    
                                    // Header size before the payload: the topic line plus its
                                    // two-byte line break, and the Length line plus four bytes for
                                    // two line breaks. Example: "Topic:/a/b" (10) and "Length:5"
                                    // (8) give 10 + 8 + 6 = 24, so the payload is bytes 24 to 28
                                    // and jj is 29.
                                    int heard = arr[i].Length + arr[i + 1].Length + 4 + 2;
                                    // When earlier frames in arr were not consumed, their topic
                                    // lines, Length lines and payload lengths are added so that
                                    // heard points past them.
                                    if (i > 0)
                                    {
                                        for (int z = 0; z < i; z++)
                                            if (arr[z].Contains("Topic"))
                                                heard += arr[z].Length + 2;
                                            else if (arr[z].Contains("Length"))
                                                heard += arr[z].Length + 4 + int.Parse(arr[z].Trim().Replace("Length:", ""));
                                    }
                                    // Rejects a negative length, and any total that would not fit
                                    // in an int, before jj is computed.
                                    if (len < 0 || (long)heard + len > int.MaxValue)
                                        goto endTcpReceive;
                                    int jj = heard + len;
                                    if (intType == 1)
                                    {
                                        // The frame has not fully arrived: nothing is removed, and
                                        // the remaining entries of arr are still scanned.
                                        if (gateway.udpByteList.Count < jj)
                                        { }
                                        else
                                        {
                                            byte[] data = new byte[len];
                                            // ToArray copies the whole list; only the payload
                                            // slice starting at heard is kept.
                                            Array.Copy(gateway.udpByteList.ToArray(), heard, data, 0, len);

                                            Receive(gateway, arr[i], len,  arr[i + 2], data);
                                            // Removes header and payload together; if bytes
                                            // remain, parsing restarts from the new front.
                                            if (gateway.udpByteList.Count >= jj)
                                                gateway.udpByteList.RemoveRange(0, jj);

                                            if (gateway.udpByteList.Count > 0)
                                                goto tets;
                                        }
                                    }
                                    else
                                    {
                                        if (gateway.byteList.Count < jj)
                                        {

                                        }
                                        else
                                        {
                                            byte[] data = new byte[len];
                                            Array.Copy(gateway.byteList.ToArray(), heard, data, 0, len);

                                            Receive(gateway, arr[i], len, arr[i + 2], data);
                                            if (gateway.byteList.Count >= jj)
                                                gateway.byteList.RemoveRange(0, jj);

                                            if (gateway.byteList.Count > 0)
                                            {
                                                // After a topic frame, a binary frame at the front
                                                // is handled here directly. At least 12 bytes must
                                                // be present before its length bytes are read.
                                                if (gateway.byteList.Count > 11 && gateway.byteList[0] == 'h' && gateway.byteList[1] == 'e' && gateway.byteList[2] == 'x')
                                                {
                                                    // The length is big-endian over four bytes. If bytes
                                                    // 7, 8 and 9 are 0, 0, 1 and the fourth is 2, the
                                                    // value is 256 + 2 = 258, and the frame spans 11 +
                                                    // 258 = 269 bytes.
                                                    long jiekouLength = (long)gateway.byteList[7] * 256 * 256 * 256 + (long)gateway.byteList[8] * 256 * 256 + (long)gateway.byteList[9] * 256 + gateway.byteList[BackupMaxSendByteOnce];
                                                    // At or above this cap the frame is not built here;
                                                    // the restart at tets passes it to the scan below,
                                                    // which does not emit it either.
                                                    if (jiekouLength >= 524288000)
                                                        goto tets;
                                                    byte[] aray = new byte[11 + jiekouLength];
                                                    // An incomplete binary frame stays in the list for a
                                                    // later receive.
                                                    if (gateway.byteList.Count < aray.Length)
                                                    {
                                                        goto tets;
                                                    }
                                                    else
                                                    {
                                                        Array.Copy(gateway.byteList.ToArray(), 0, aray, 0, aray.Length);
                                                        // The whole frame, including its 11-byte head, is
                                                        // wrapped in an AppSession and raised with "hex"
                                                        // passed for both string arguments.
                                                        AppSession as2 = new AppSession();
                                                        as2.BytesData = aray;
                                                        as2.ReceiveLength = aray.Length;
                                                        Gateway_receiveEvent(gateway, "hex", "hex", as2);
                                                        gateway.byteList.RemoveRange(0, aray.Length);
                                                        if (gateway.byteList.Count > 0)
                                                            goto tets;
                                                    }
                                                }
                                                else
                                                    goto tets;
                                            }
                                        }
                                    }
                            
                                }
                            }

                        }
                        goto endTcpReceive;
                    }
                    else
                    {
                        // startIndex stays 0 when no topic header is found after the front, so
                        // nothing is trimmed.
                        int startIndex = 0;
                        // The count before the scan is compared at the end to tell whether
                        // anything was trimmed or consumed.
                        int countBefore = intType == 1 ? gateway.udpByteList.Count : gateway.byteList.Count;

                        if (intType == 1)
                        {
                            for (int n = 0; n < gateway.udpByteList.Count; n++)
                            {
                                if (gateway.udpByteList.Count > (n+ 6))
                                {
                                    if (gateway.udpByteList[n] == 'T' && gateway.udpByteList[n+ 1] == 'o' && gateway.udpByteList[n+ 2] == 'p' && gateway.udpByteList[n+ 3] == 'i' && gateway.udpByteList[n+ 4] == 'c' && gateway.udpByteList[n+ 5] == ':' && gateway.udpByteList[n + 6] == '/')
                                    {
                                        // 主题 + hex数据
                                        startIndex = n;
                                        break;
                                    }
                                }
                            }
                            // Drops everything before the found "Topic:/" so the next pass starts
                            // on a header. The UDP list is only searched for topic headers, never
                            // for binary frames.
                            if (startIndex > 0)
                            {
                                if (gateway.udpByteList.Count >= startIndex)
                                    gateway.udpByteList.RemoveRange(0, startIndex);
                            }
                        }
                        else
                        {
                            for (int n = 0; n < gateway.byteList.Count; n++)
                            {
                                // A binary frame may start at any offset n; this check makes sure
                                // its length bytes exist before they are read.
                                if (gateway.byteList.Count > (n + BackupMaxSendByteOnce))
                                {
                                    if (gateway.byteList[n] == 'h' && gateway.byteList[n + 1] == 'e' && gateway.byteList[n + 2] == 'x')
                                    {
                                        // byte 数据
                                        ulong jiekoudata = Convert.ToUInt64((long)gateway.byteList[n + 7] * 256 * 256 * 256 + (long)gateway.byteList[n + 8] * 256 * 256 + (long)gateway.byteList[n + 9] * 256 + gateway.byteList[n + BackupMaxSendByteOnce]);
                                        if (jiekoudata < 524288000)
                                        {
                                            int len3 = Convert.ToInt32(11 + jiekoudata);
                                            byte[] data = new byte[11 + jiekoudata];
                                            List<byte> list = new List<byte>();
                                            // The frame is incomplete: the scan stops without
                                            // trimming, so the bytes before it are kept as well.
                                            if (gateway.byteList.Count < (n + len3))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                Array.Copy(gateway.byteList.ToArray(), n, data, 0, len3);

                                                AppSession as2 = new AppSession();
                                                as2.BytesData = data;
                                                as2.ReceiveLength = len3;
                                                Gateway_receiveEvent(gateway, "hex", "hex", as2);
                                                // The frame is removed at its own offset n, so bytes
                                                // before it stay in the list. The scan then ends,
                                                // and the count check forces another pass.
                                                gateway.byteList.RemoveRange(n, len3);
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (gateway.byteList.Count > (n + 6))
                                {
                                    if (gateway.byteList[n] == 'T' && gateway.byteList[n + 1] == 'o' && gateway.byteList[n + 2] == 'p' && gateway.byteList[n + 3] == 'i' && gateway.byteList[n + 4] == 'c' && gateway.byteList[n + 5] == ':' && gateway.byteList[n + 6] == '/')
                                    {
                                        // 主题 + hex数据
                                        startIndex = n;
                                        break;
                                    }
                                }
                            }
                            // startIndex 0 means either no header was found or a header already
                            // sits at the front; in both cases nothing is removed.
                            if (startIndex > 0)
                            {
                                if (gateway.byteList.Count >= startIndex)
                                    gateway.byteList.RemoveRange(0, startIndex);
                            }
                        }


                            // If this pass removed nothing, another pass would see the same bytes,
                            // so the method stops instead of jumping back to tets.
                            if ((intType == 1 ? gateway.udpByteList.Count : gateway.byteList.Count) == countBefore)
                                goto endTcpReceive;
                            goto tets;
                    }
                }
            endTcpReceive:
                buf = null;
            }
            catch (Exception e)
            {
                // Any failure ends this parse; bytes not yet removed stay queued for the next
                // call.
                Debug.WriteLine(e.ToString());
            }
            gateway.isCheckbytList = false;
        }
        /// <summary>
        /// When isDeal is true, appends the first length bytes of araryTmp to byteList, skipping
        /// positions past the array's end, then parses unless a parse is already running. Null or
        /// empty input, or a length of 0 or less, does nothing.
        /// </summary>
        public void ReceiveMessageDel(int length,byte[] araryTmp, bool isDeal = true)
        {
            if (!(araryTmp == null || araryTmp.Length == 0))
            {
                if (length > 0)
                {
                    if (isDeal)
                    {
                        for (int n = 0; n < length; n++)
                        {
                            if (araryTmp.Length > n)
                            {
                                byte dgw = araryTmp[n];
                                byteList.Add(dgw);
                            }
                        }
                    }
                    if (!isCheckbytList)
                        RunTcpReceiveDel(this);


                }

                araryTmp = null;
            }
        }
        /// <summary>
        /// Callback for the BeginReceive in Run. The AsyncState is the same buffer Run passed in,
        /// and EndReceive returns how many bytes were written to it.
        /// </summary>
        void ReceiveMessage(IAsyncResult ar)
        {
            try
            {
                if (ar.AsyncState is byte[] && tcpClient != null && tcpClient.Connected)
                {
                    byte[] buffer = (byte[])ar.AsyncState;
                    int length = tcpClient.EndReceive(ar);
                    if (buffer != null && length > 0)
                    {
                        for (int n = 0; n < length; n++)
                        {
                            if (buffer.Length > n)
                            {
                                byte dgw = buffer[n];
                                byteList.Add(dgw);
                            }
                        }
                    }
                    // isDeal is false because the bytes were appended just above, so this call
                    // only triggers parsing.
                    ReceiveMessageDel(length, buffer, false);
                    // A length of zero means the peer closed the connection, so no new receive is
                    // started. Any exception re-arms the receive through Run instead.
                    if (length > 0)
                        Run();
                }
            }
            catch
            {
                Run();

            }
        }
        /// <summary>
        /// Starts one asynchronous receive. Each call allocates a new buffer and passes it as state
        /// so ReceiveMessage can read it, and dt2 records the start time. Nothing happens when the
        /// client is null or not connected, and errors are swallowed.
        /// </summary>
        void Run()
        {
            try
            {
                dt2 = DateTime.Now;
                if (tcpClient != null && tcpClient.Connected)
                {
                    byte[] buffer = new byte[2097152];
                    tcpClient.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, ReceiveMessage, buffer);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills localSecret and localSecretTmp only when objects.isLocalEncrypt is "true", and
        /// only until isGetedLocalSecret is set. The home id comes from objects.homeId, which is
        /// ignored when empty or "0". For the two listed device models, it comes instead from the
        /// project whose device list contains this gateway, taking homeId first and houseId second.
        /// When both lookups fail, the flag stays false, so a later call tries again.
        /// </summary>
        public void GetGatewaylocalSecret()
        {
            if (objects?.isLocalEncrypt != null && objects.isLocalEncrypt == "true")
            {
                string homeId = "";
                if (objects?.homeId != null && objects?.homeId != "" && objects?.homeId != "0")
                    homeId = objects.homeId.ToString();

                if (objects != null && (objects.device_model == "MKSDJXM-LK.10" || objects.device_model == "MKSDJ-LK.10"))
                {
                    if (CsConst.myProjectList.Where(p => p.myDeviceList.Contains(this)).Count() > 0)
                    {
                        ProjectStruct project1 = CsConst.myProjectList.Where(p => p.myDeviceList.Contains(this)).FirstOrDefault();
                        if (project1.homeId != 0)
                            homeId = project1.homeId.ToString();
                        else if (project1.houseId != 0)
                            homeId = project1.houseId.ToString();
                    }
                }


                if (homeId != "")
                {
                    if (!isGetedLocalSecret)
                    {
                        bool isFound = true;
                        var _reqMqttLogin = CommonHelper.myAccountInfo.Where(p => p.isSignIned == true).FirstOrDefault();
                        var _reqAccountListRes = UploadProjectInfoToClound.GetAccountHomeList(_reqMqttLogin);
                        if (_reqAccountListRes != null && _reqAccountListRes.code == 0)
                        {
                            // Round-trips the untyped data through JSON to turn it into a typed
                            // list of homes.
                            var homeList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UploadProjectInfoToClound.AddProjectRespone>>(Newtonsoft.Json.JsonConvert.SerializeObject(_reqAccountListRes.data));
                            if (homeList != null && homeList.Count > 0)
                            {
                                foreach (var home in homeList)
                                {
                                    if (homeId == home.homeId.ToString())
                                    {
                                        // isFound is set to false on a match; while it stays true,
                                        // no home matched and the direct key request below runs.
                                        isFound = false;
                                        localSecret = home.localSecret;
                                        localSecretTmp = home.localSecret;
                                        isGetedLocalSecret = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (isFound)
                        {
                            var Retdata = UploadProjectInfoToClound.GetHomeSecurityKeyFunction(Convert.ToInt64(homeId), _reqMqttLogin);
                            // An empty result leaves isGetedLocalSecret false and both secret
                            // fields unchanged.
                            if (Retdata != "")
                            {
                                isGetedLocalSecret = true;
                                localSecret = Retdata;
                                localSecretTmp = Retdata;
                            }
                        }
                    }
                }
            }
        }
    }



}
