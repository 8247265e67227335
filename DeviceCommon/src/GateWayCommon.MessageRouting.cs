/*
 * Routes every incoming gateway message to the state that code waiting on it reads. Receive may
 * first decrypt the payload with the gateway's local secret. It then either logs the raw message
 * to a command queue or picks a handler by topic substring. Most handlers find matching
 * WaitSession entries in myWaitParam, clear watiforResponse and usually copy in the payload;
 * others set gateway flags, KNX filter settings, Zigbee lists or OTA progress. The remaining
 * methods close the TCP socket or send space and bind-list requests through
 * KNXUDP.FinalTcpSendArray, feeding replies back through Gateway_receiveEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using CommonUserControl;
using DeviceCommon.Zigbee;
using Newtonsoft.Json;
using Shared;
using ZigbeeEnum = DeviceCommon.Zigbee.ZigbeeEnum;

#pragma warning disable CS0168 // 声明了变量“ex”，但从未使用过

// ReSharper disable CheckNamespace
namespace DeviceCommon
// ReSharper restore CheckNamespace
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Static entry point for one received message: strTopic picks the handler, strContext is
        /// the text payload, arayData holds the raw bytes used for decryption, and iContextLength
        /// is only echoed in the command-log format. The method returns nothing; all of its results
        /// are changes to fields on GateWayCommonTmp, to its WaitSession entries or to static
        /// queues and flags.
        /// </summary>
        public static void Receive(GateWayCommon GateWayCommonTmp, string strTopic, int iContextLength, string strContext,
            byte[] arayData)
        {
            // Everything below runs inside one try, so a failed deserialization, a null member or
            // a bad conversion ends processing of this message at the catch without reaching the
            // caller.
            try
            {
                //Дд1ДЃПщПЊЦєЫНгаЮФАќ-КЏЪ§
                if (GateWayCommonTmp != null && GateWayCommonTmp.objects.isLocalEncrypt != null && GateWayCommonTmp.objects.isLocalEncrypt == "true")
                {
                    // Decryption is tried only when isLocalEncrypt is the string "true" and the
                    // trimmed payload is not already wrapped in braces. A payload such as
                    // {"id":"1"} is treated as plaintext and left as is.
                    if (!(strContext.Trim().StartsWith("{") && strContext.Trim().EndsWith("}")))
                    {

                        // Payloads that start with one of these prefixes, or contain any of these
                        // keywords anywhere, are also kept as plaintext. For example, text
                        // starting with "hex" or containing "Device_ID" skips decryption even when
                        // encryption is on.
                        if (!strContext.StartsWith("Topic:") && !strContext.StartsWith("hex") &&
                            !strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceInfoRespon.ToString()) &&
                            !strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceAnnounce_Respon.ToString()) &&
                            !strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceStatusReport.ToString()) &&
                            !strContext.StartsWith("Bind/GetDeviceBind_Respon") && !strContext.StartsWith("DebugRsp") &&
                            !strContext.StartsWith("ZbDataPassthrough") &&
                            !strContext.Contains("DeviceAddr") && !strContext.Contains("Device_ID") && !strContext.Contains("time_stamp") && !strContext.Contains("MAC_Addr"))
                        {
                            // The key is chosen after GetGatewaylocalSecret refreshes the fields:
                            // localSecret if non-empty, otherwise localSecretTmp, otherwise
                            // nothing. An empty key skips decryption, and strContext stays as
                            // received.
                            string localSecret = "";
                            //УмЬПГѕЪМЛЏЊЈГт
                            GateWayCommonTmp.GetGatewaylocalSecret();
                            if (GateWayCommonTmp.localSecret != null && GateWayCommonTmp.localSecret != "")
                            {
                                localSecret = GateWayCommonTmp.localSecret;
                            }
                            else if (GateWayCommonTmp.localSecretTmp != null && GateWayCommonTmp.localSecretTmp != "")
                            {
                                localSecret = GateWayCommonTmp.localSecretTmp;
                            }

                            if (localSecret != "")
                            {

                                // Decryption works on the raw byte array, not on strContext. On
                                // success the UTF-8 text replaces strContext, so every later
                                // branch sees the plaintext.
                                byte[] sourceByte = HDLUDP.AesDecryptByte(arayData, localSecret);
                                // A null result means the bytes could not be decrypted. strContext
                                // then keeps its original text, and only replies to the topic
                                // stored in CheckSecretTopic (topic plus "_reply") count toward
                                // giving up on the secret.
                                if (sourceByte != null)
                                    strContext = Encoding.UTF8.GetString(sourceByte);
                                else
                                {
                                    //ФПЧАВЛЪЧЭЈЙ§ЫНгаЪ§ОндђЩОГ§
                                    if (GateWayCommonTmp.CheckSecretTopic != null && GateWayCommonTmp.CheckSecretTopic == strTopic + "_reply")
                                    {
                                        // The failure counter goes up by one for each
                                        // undecryptable reply to the checked topic and is not
                                        // reset here. On the third failure CheckSecretTopic is
                                        // cleared and isGetedLocalSecret is set to false, so
                                        // further failures stop being counted.
                                        GateWayCommonTmp.CheckSecretTopicTmp++;
                                        if (GateWayCommonTmp.CheckSecretTopicTmp >= 3)
                                        {
                                            GateWayCommonTmp.CheckSecretTopic = null;
                                            GateWayCommonTmp.isGetedLocalSecret = false;
                                        }
                                    }


                                }
                            }
                        }

                    }
                }
                //Дд1ЕФНсЮВ

                if (GateWayCommonTmp.isReceiveTCPCommand)
                {
                    // In command-capture mode no routing happens at all. The message is only
                    // formatted and queued. For topic "a", length 5 and content "hello", the
                    // queued text is "a\r\nLength:5\r\nhello\r\n".
                    StringBuilder sb = new StringBuilder();
                    sb.Append(strTopic);
                    sb.Append("\r\n");
                    sb.Append("Length:" + iContextLength.ToString());
                    sb.Append("\r\n");
                    sb.Append(strContext);
                    sb.Append("\r\n");
                    GateWayCommonTmp.TCPCommandList.Enqueue(sb.ToString());
                    sb.Clear();
                }
                else
                {
                    // A null or whitespace-only topic gets no routing, and the message is dropped
                    // silently.
                    if (strTopic != null && strTopic.Trim() != "")
                    {

                        #region ЫбЫїЙГг

                        // Branches are tested in order with substring Contains, and only the first
                        // match runs. A topic ending in "/slaveoid" already contains the shorter
                        // "/up" form, so both variants reach the same branch.
                        if (strTopic.Contains("custom/gateway/search_reply"))
                        {
                            // Search replies are not parsed here. The payload is wrapped in an
                            // AppSession and queued on the static UDPReceive.SearchQueue.
                            AppSession g = new AppSession();
                            g.strContext = strContext;
                            UDPReceive.SearchQueue.Enqueue(g);
                        }

                        #endregion

                        #region Ъ№гУCustomЭЈгУЕФжэАќ
                        else if (strTopic.Contains("custom/device/auth/result_notify"))
                        {
                            // Every auth object whose mac equals AccessMac, ignoring case through
                            // ToUpper, sets a result. auth_code 0 sets isAccessSuccees; any other
                            // code sets isAccessFail and records the code. If several objects
                            // match, the last non-zero code is the one kept, and both flags can
                            // end up true.
                            Auth_Status AuthStatusTmp = JsonConvert.DeserializeObject<Auth_Status>(strContext);
                            if (AuthStatusTmp != null && AuthStatusTmp.objects != null && AuthStatusTmp.objects.Length > 0)
                            {
                                foreach (var AuthObjectTmp in AuthStatusTmp.objects)
                                {
                                    if (AuthObjectTmp.mac.ToUpper() == GateWayCommonTmp.AccessMac.ToUpper())
                                    {
                                        if (AuthObjectTmp.auth_code == 0) GateWayCommonTmp.isAccessSuccees = true;
                                        else
                                        {
                                            GateWayCommonTmp.isAccessFail = true;
                                            GateWayCommonTmp.AccessFailCode = AuthObjectTmp.auth_code;
                                        }

                                    }

                                }
                            }

                        }
                        #endregion


                        #region ZigbeeНгКЭДІРэ
                        else if (strTopic.Contains("custom/native/zigbee/up") || strTopic.Contains("custom/native/zigbee/up/slaveoid"))
                        {
                            // A device-info response is stored as text with the response name
                            // removed. Replace strips every occurrence of that name, not only the
                            // leading one.
                            if (strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceInfoRespon.ToString()))
                            {
                                GateWayCommonTmp.ZigbeeDeviceWhenReceive.Add(strContext.Replace(ZigbeeEnum.ZigbeeTopResponDefine.DeviceInfoRespon.ToString(), "").Trim());
                                // int.MaxValue acts as the "total not yet known" value. The first
                                // response that parses with data sets MaxZigbeeDevice to TotalNum,
                                // and later responses leave it unchanged because the value is no
                                // longer int.MaxValue.
                                if (GateWayCommonTmp.MaxZigbeeDevice == (int.MaxValue))
                                {
                                    ZigbeeDeviceBasic zigbeeBasic =
                                        JsonConvert.DeserializeObject<ZigbeeDeviceBasic>(
                                            strContext.Replace(ZigbeeEnum.ZigbeeTopResponDefine.DeviceInfoRespon.ToString(), "").Trim());
                                    if (zigbeeBasic != null && zigbeeBasic.data != null)
                                    {
                                        GateWayCommonTmp.MaxZigbeeDevice = zigbeeBasic.data.TotalNum;
                                    }
                                }
                            }
                            else if (strContext.Contains(ZigbeeEnum.ZigbeeTopResponDefine.DeviceAnnounce_Respon.ToString()))
                            {
                                // The literal response name is removed before parsing. The result
                                // is added even if deserialization returns null, so the list can
                                // contain null entries.
                                var dataStr = strContext.Replace("Device/DeviceAnnounce_Respon", "");
                                ZigbeeSearchDeviceRespone zigbeeSearchDeviceRespone =
                                    JsonConvert.DeserializeObject<ZigbeeSearchDeviceRespone>(dataStr);
                                GateWayCommonTmp.ZigbeeSearchDeviceResponeList.Add(zigbeeSearchDeviceRespone);

                            }

                            // After any Zigbee upload, pending waits are matched while the list
                            // itself is locked. Each entry is matched by the request name stored
                            // in strTopic against the response name in the payload. Only the
                            // status and bind-list matches copy the payload into the entry; the
                            // others just release it.
                            if (GateWayCommonTmp.myWaitParam.Count > 0 && GateWayCommonTmp.myWaitParam.Where(p=>p.watiforResponse).Count() > 0)
                            {
                                lock (GateWayCommonTmp.myWaitParam)
                                {
                                    foreach (var myWaitParamTmp in GateWayCommonTmp.myWaitParam)
                                    {
                                        // No device address is checked here, so one device-info
                                        // response releases every pending GetDeviceInfo wait at
                                        // once.
                                        if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceInfo.ToString())
                                        {
                                            if (strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceInfoRespon
                                                .ToString()))
                                            {
                                                myWaitParamTmp.watiforResponse = false;
                                            }
                                        }
                                        else if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceMACDeviceList.ToString())
                                        {
                                            if (strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceMACDeviceListRespon.ToString()))
                                            {
                                                myWaitParamTmp.watiforResponse = false;
                                            }
                                        }
                                        else if (myWaitParamTmp.strTopic ==
                                                 ZigbeeEnum.ZigbeeTopDefine.GetDeviceStatus.ToString())
                                        {
                                            if (strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.DeviceStatusReport
                                                .ToString()))
                                            {
                                                // A status report releases a GetDeviceStatus wait
                                                // only when the payload contains that wait's
                                                // DeviceAddr. Reports for other devices leave the
                                                // wait pending, and a wait with a null DeviceAddr is
                                                // never released by this rule.
                                                if (myWaitParamTmp.DeviceAddr != null && strContext.Contains(myWaitParamTmp.DeviceAddr))
                                                {
                                                    myWaitParamTmp.strContext = strContext;
                                                    myWaitParamTmp.watiforResponse = false;
                                                }
                                            }
                                        }
                                        else if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.SetWritableValue.ToString())
                                        {
                                            if (strContext.StartsWith(ZigbeeEnum.ZigbeeTopResponDefine.SetWritableValue_Respon
                                                .ToString()))
                                            {
                                                myWaitParamTmp.watiforResponse = false;
                                            }
                                        }
                                        else if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.GetDeviceBind.ToString())
                                        {
                                            // Bind-related responses use Contains rather than
                                            // StartsWith, so the response name may appear anywhere
                                            // in the payload. Each still needs the wait's
                                            // DeviceAddr in the payload.
                                            if (strContext.Contains(ZigbeeEnum.ZigbeeTopResponDefine.GetDeviceBind_Respon.ToString()))
                                            {
                                                if (myWaitParamTmp.DeviceAddr != null && strContext.Contains(myWaitParamTmp.DeviceAddr))
                                                {
                                                    myWaitParamTmp.strContext = strContext;
                                                    myWaitParamTmp.watiforResponse = false;
                                                }
                                            }

                                        }
                                        else if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.SetBind.ToString())
                                        {
                                            if (strContext.Contains(ZigbeeEnum.ZigbeeTopResponDefine.SetBind_Respon.ToString()))
                                            {
                                                if (myWaitParamTmp.DeviceAddr != null && strContext.Contains(myWaitParamTmp.DeviceAddr))
                                                {
                                                    myWaitParamTmp.watiforResponse = false;
                                                }
                                            }
                                        }
                                        else if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.RemoveBind.ToString())
                                        {
                                            if (strContext.Contains(ZigbeeEnum.ZigbeeTopResponDefine.RemoveBind_Respon.ToString()))
                                            {
                                                if (myWaitParamTmp.DeviceAddr != null && strContext.Contains(myWaitParamTmp.DeviceAddr))
                                                {
                                                    myWaitParamTmp.watiforResponse = false;
                                                }
                                            }
                                        }
                                        else if (myWaitParamTmp.strTopic == ZigbeeEnum.ZigbeeTopDefine.ClearBindInfo.ToString())
                                        {
                                            if (strContext.Contains(ZigbeeEnum.ZigbeeTopResponDefine.ClearBindInfo_Respon.ToString()))
                                            {
                                                if (myWaitParamTmp.DeviceAddr != null && strContext.Contains(myWaitParamTmp.DeviceAddr))
                                                {
                                                    myWaitParamTmp.watiforResponse = false;
                                                }
                                            }
                                        }

                                    }
                                }
                            }


                        }
                        #endregion

                        #region KNXНгКЭДІРэ

                        else if ((strTopic.Contains("custom/native/knx/up")) ||
                            (strTopic.Contains("custom/native/knx/up/slaveoid")))
                        {
                            // A read ack must appear at the start of the payload, while a write
                            // ack is accepted anywhere in it.
                            if (strContext.StartsWith("tele_route/read_ack:") || strContext.Contains("tele_route/write_ack:"))
                            {
                                // Every pending wait whose topic contains knxDriverDown is
                                // released, whatever request it belongs to, and no payload is
                                // copied into it. One ack therefore releases all outstanding KNX
                                // waits.
                                List<WaitSession>
                                    waitingSessionList =
                                        GateWayCommonTmp.myWaitParam.Where(
                                            p =>
                                                (p != null && (p.watiforResponse && (p.strTopic.Contains(knxDriverDown)))))
                                            .ToList();
                                foreach (var waitingSessionTmp in waitingSessionList)
                                {
                                    waitingSessionTmp.watiforResponse = false;
                                }

                                if (strContext.StartsWith("tele_route/read_ack:"))
                                {
                                    // For a read ack, the JSON after the prefix becomes the new
                                    // filter setting. multicast is always copied. The routing list
                                    // is replaced only when the ack carries a non-empty list, so
                                    // an empty or missing list keeps the previous entries.
                                    var strContextTmp = strContext.Replace("tele_route/read_ack:", "");
                                    KNXFilterStruct KnxFilterStructTmp =
                                        JsonConvert.DeserializeObject<KNXFilterStruct>(strContextTmp);
                                    if (KnxFilterStructTmp != null)
                                    {
                                        GateWayCommonTmp.myKNXFilterSetting.multicast = KnxFilterStructTmp.multicast;
                                        if (KnxFilterStructTmp.telegram_routing != null &&
                                            KnxFilterStructTmp.telegram_routing.Count > 0)
                                        {
                                            GateWayCommonTmp.myKNXFilterSetting.telegram_routing.Clear();
                                            foreach (var KNXLineFilterStructTmp in KnxFilterStructTmp.telegram_routing)
                                                GateWayCommonTmp.myKNXFilterSetting.telegram_routing.Add(KNXLineFilterStructTmp);
                                        }
                                    }
                                }
                                // The save flag is cleared for both read and write acks, after any
                                // filter update.
                                GateWayCommonTmp.isSaveKNXFilterSetting = false;
                            }

                        }
                        #endregion

                        #region DriverЭЈгУНгКЭДІРэ
                        else if ((strTopic.Contains("custom/native/" + strCurrentCommunicationDriverName + "/up")))
                        {
                            // The topic is built from the static
                            // strCurrentCommunicationDriverName, so this branch follows whichever
                            // driver is current. If deserialization returns null, reading objects
                            // throws and the outer catch drops the message.
                            var CommonicationWithDriverTmp = JsonConvert.DeserializeObject<CommonicationWithDriver>(strContext);
                            if (CommonicationWithDriverTmp.objects != null && CommonicationWithDriverTmp.objects.Count > 0)
                            {
                                // A wait matches when three things hold. It is still pending. Its
                                // topic, with the placeholder "gw_id" replaced by the gateway MAC,
                                // contains this gateway's driver down path. And the incoming topic
                                // contains a usable gw_id, strOid or gw_idTmp (non-null,
                                // non-empty, not "0"), or contains gw_mac or gw_macTmp. For
                                // example, gw_id "0" is ignored, but a gw_mac of "AA:BB" still
                                // matches.
                                List<WaitSession>
                                waitingSessionList =
                                        GateWayCommonTmp.myWaitParam.Where(
                                            p =>
                                                (p != null &&
                                                 (p.watiforResponse &&
                                                         ( p.strTopic.Replace("gw_id", GateWayCommonTmp.objects.device_mac).Contains("/user/" + GateWayCommonTmp.objects.device_mac +  "/custom/native/" + strCurrentCommunicationDriverName + "/down")) &&
                                                  (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                                   ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                    )))
                                            .ToList();
                                // All matching waits receive the same payload, so two pending
                                // requests to one gateway are both released by a single upload.
                                if (waitingSessionList != null && waitingSessionList.Count > 0)
                                {

                                    foreach (var waitingSessionTmp in waitingSessionList)
                                    {
                                        waitingSessionTmp.strContext = strContext;
                                        waitingSessionTmp.watiforResponse = false;
                                    }
                                }
                            }
                            else if (strCurrentCommunicationDriverName == "HomeKit")
                            {
                                //ХаЖЯгЕОдЕФЙГгЮФАќЪЧЗёгаЃЌУЛгаМДЩОГ§
                                List<WaitSession>
                                waitingSessionList =
                                        GateWayCommonTmp.myWaitParam.Where(
                                            p =>
                                                (p != null &&
                                                         (p.strTopic.Replace("gw_id", GateWayCommonTmp.objects.device_mac).Contains("/user/" + GateWayCommonTmp.objects.device_mac + "/custom/native/" + strCurrentCommunicationDriverName + "/down")) &&
                                                  (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                                   ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                    ))
                                            .ToList();
                                // When the payload has no objects, only the driver name tested
                                // just above gets this fallback. Its filter leaves out both the
                                // watiforResponse check and strOid, so entries that were already
                                // released can have their payload overwritten again. Any other
                                // driver with an empty objects list changes nothing.
                                if (waitingSessionList != null && waitingSessionList.Count > 0)
                                {

                                    foreach (var waitingSessionTmp in waitingSessionList)
                                    {
                                        waitingSessionTmp.watiforResponse = false;
                                        waitingSessionTmp.strContext = strContext;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region ПеЦјжъкНЩЯАхЮТПиНгКЭДІРэ
                        else if ((strTopic.Contains("custom/native/AirCircuitBreakerPlus/up")))
                        {
                            //ХаЖЯгЕОдЕФЙГгЮФАќЪЧЗёгаЃЌУЛгаМДЩОГ§
                            List<WaitSession>
                            waitingSessionList =
                                    GateWayCommonTmp.myWaitParam.Where(
                                        p =>
                                            (p != null && (p.watiforResponse && (p.strTopic.Contains("/custom/native/AirCircuitBreakerPlus/down")) &&
                                              (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                               ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                )))
                                        .ToList();
                            // Same gateway-identity rule as the driver branch. Here the wait's
                            // topic must contain a fixed down path, with no "gw_id" substitution,
                            // and the payload is stored without being parsed.
                            if (waitingSessionList != null && waitingSessionList.Count > 0)
                            {

                                foreach (var waitingSessionTmp in waitingSessionList)
                                {
                                    waitingSessionTmp.strContext = strContext;
                                    waitingSessionTmp.watiforResponse = false;
                                }
                            }
                        }
                        #endregion

                        #region ОеЮЂДІРэ
                        else if ((strTopic.Contains("custom/native/AOKCurtain/up")))
                        {
                            //ХаЖЯгЕОдЕФЙГгЮФАќЪЧЗёгаЃЌУЛгаМДЩОГ§
                            List<WaitSession>
                                waitingSessionList =
                                    GateWayCommonTmp.myWaitParam.Where(
                                        p =>
                                            (p != null && (p.watiforResponse && (p.strTopic.Contains("/custom/native/AOKCurtain/down")) &&
                                              (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                               ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                )))
                                        .ToList();
                            // Handled exactly like the breaker branch but keyed on this curtain
                            // driver's down path. The payload is stored unparsed for the released
                            // waits.
                            if (waitingSessionList != null && waitingSessionList.Count > 0)
                            {

                                foreach (var waitingSessionTmp in waitingSessionList)
                                {
                                    waitingSessionTmp.strContext = strContext;
                                    waitingSessionTmp.watiforResponse = false;
                                }
                            }
                        }

                        else if ((strTopic.Contains("custom/native/AKCurtainMotor/up")))
                        {
                            //ХаЖЯгЕОдЕФЙГгЮФАќЪЧЗёгаЃЌУЛгаМДЩОГ§
                            List<WaitSession>
                                waitingSessionList =
                                    GateWayCommonTmp.myWaitParam.Where(
                                        p =>
                                            (p != null && (p.watiforResponse && (p.strTopic.Contains("/custom/native/AKCurtainMotor/down")) &&
                                              (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                               ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                )))
                                        .ToList();
                            // Same matching as the other curtain branch, using this motor driver's
                            // down path. Only waits still pending are updated.
                            if (waitingSessionList != null && waitingSessionList.Count > 0)
                            {

                                foreach (var waitingSessionTmp in waitingSessionList)
                                {
                                    waitingSessionTmp.strContext = strContext;
                                    waitingSessionTmp.watiforResponse = false;
                                }
                            }
                        }

                        #endregion

                        #region ModbusДІРэ
                        else if ((strTopic.Contains("custom/native/modbusServer/up")))
                        {
                            //ХаЖЯгЕОдЕФЙГгЮФАќЪЧЗёгаЃЌУЛгаМДЩОГ§
                            List<WaitSession>
                            waitingSessionList =
                                    GateWayCommonTmp.myWaitParam.Where(
                                        p =>
                                            (p != null && (p.watiforResponse && (p.strTopic.Contains("/custom/native/modbusServer/down")) &&
                                              (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                               ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                )))
                                        .ToList();
                            // Releases pending waits whose topic contains the modbusServer down
                            // path, using the shared gateway-identity test. It sits before the
                            // longer modbusServer variant, but that topic's
                            // "modbusServerHikvision/up" does not contain "modbusServer/up", so
                            // the two never collide.
                            if (waitingSessionList != null && waitingSessionList.Count > 0)
                            {

                                foreach (var waitingSessionTmp in waitingSessionList)
                                {
                                    waitingSessionTmp.strContext = strContext;
                                    waitingSessionTmp.watiforResponse = false;
                                }
                            }
                        }
                        else if ((strTopic.Contains("custom/native/modbusServerHikvision/up")))
                        {
                            //ХаЖЯгЕОдЕФЙГгЮФАќЪЧЗёгаЃЌУЛгаМДЩОГ§
                            List<WaitSession>
                            waitingSessionList =
                                    GateWayCommonTmp.myWaitParam.Where(
                                        p =>
                                            (p != null && (p.watiforResponse && (p.strTopic.Contains("/custom/native/modbusServerHikvision/down")) &&
                                              (((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                               ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                )))
                                        .ToList();
                            // Same release rule for the second Modbus server variant, keyed on its
                            // own down path.
                            if (waitingSessionList != null && waitingSessionList.Count > 0)
                            {

                                foreach (var waitingSessionTmp in waitingSessionList)
                                {
                                    waitingSessionTmp.strContext = strContext;
                                    waitingSessionTmp.watiforResponse = false;
                                }
                            }
                        }
                            #endregion
                        else if ((strTopic.Contains("ota/device/progress/up")))
                        {
                            //ХаЖЯЪЧ install ВЛЪЧ uninstall
                            if (strContext.EndsWith("}"))
                            {
                                // Only payloads ending in a brace are parsed, and only the first
                                // object is read. If objects is null, the Count access throws and
                                // the outer catch ends processing.
                                MMWDriverSetupProcess MMWDriverSetupProcessTmp =
                                    JsonConvert.DeserializeObject<MMWDriverSetupProcess>(strContext);
                                if (MMWDriverSetupProcessTmp != null && MMWDriverSetupProcessTmp.objects.Count > 0)
                                {
                                    // Progress is tracked only for install commands and only for
                                    // one specific device_model value; any other command or model
                                    // leaves every flag untouched.
                                    if (MMWDriverSetupProcessTmp.objects[0].command == "install")
                                    {
                                        if (GateWayCommonTmp.objects != null && GateWayCommonTmp.objects.device_model == "MSMWP-LK.30")
                                        {
                                            //ДгзАЖЯПЊЪМЃЌСНИіжУЮЛ
                                            if (!GateWayCommonTmp.isDriverRestartOnProcess)
                                                GateWayCommonTmp.isDriverRestartOnProcess = true;
                                            // Step "0" closes the socket but keeps the tcpClient
                                            // reference through JustCloseClient, and step "100"
                                            // marks success. A non-numeric step still sets
                                            // isDriverRestartOnProcess, since that happens before
                                            // these checks.
                                            if (MMWDriverSetupProcessTmp.objects[0].step != null)
                                            {
                                                if (MMWDriverSetupProcessTmp.objects[0].step == "0")
                                                {
                                                    GateWayCommonTmp.JustCloseClient();
                                                }
                                                else if (MMWDriverSetupProcessTmp.objects[0].step == "100")
                                                {
                                                    GateWayCommonTmp.isDriverSetupSuccess = true;
                                                }
                                            }
                                            if (ControlCommonFunction.IsNumeric(MMWDriverSetupProcessTmp.objects[0].step))
                                            {
                                                // The step is converted through IsNumStringMode with
                                                // the bounds -1 and 100 before any use.
                                                var iAppProcessTmp = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(MMWDriverSetupProcessTmp.objects[0].step, -1, 100));
                                                // Any result above 1 signals that driver MCU
                                                // progress has started.
                                                if (iAppProcessTmp > 1)
                                                    GateWayCommonTmp.isGetDriverMCUProcess = true;
                                                // A step value of -1 is read as a failed install,
                                                // and no progress is reported for it.
                                                if (iAppProcessTmp == -1)
                                                {
                                                    GateWayCommonTmp.isDriverSetupFailed = true;

                                                }
                                                else
                                                {
                                                    if (iAppProcessTmp == 100)
                                                        GateWayCommonTmp.isDriverSetupSuccess = true;
                                                    // The step is mapped into the last 30 percent of the
                                                    // overall progress using integer arithmetic. Step 50
                                                    // gives 70 + 1500/100 = 85, step 33 gives 70 +
                                                    // 990/100 = 79, and step 100 gives 100.
                                                    GateWayCommonTmp.OnProcess(70 + iAppProcessTmp * 30 / 100);
                                                }
                                            }
                                        }

                                    }
                                }
                            }

                        }
                        else
                        {
                            // This flag is set without a gateway instance, so it is shared by all
                            // gateways. It is set before the wait matching below, even when no
                            // waits are pending.
                            if (strTopic.Contains("custom/gateway/edit_reply"))
                            {
                                isModifyGatewayIPInfoSucceed = true;
                            }

                            if (GateWayCommonTmp.myWaitParam.Count > 0 && GateWayCommonTmp.myWaitParam.Where(p=>p.watiforResponse).Count() > 0)
                            {
                                lock (GateWayCommonTmp.myWaitParam)
                                {
                                    // Only reply topics are matched by message id. Zigbee and one
                                    // sensor driver's down replies are excluded because their
                                    // waits are released by their own matching rules.
                                    if ((strTopic.Contains("_reply")) && (!strTopic.Contains("custom/native/zigbee/down_reply")) && (!strTopic.Contains("custom/native/MerrytekSensor/down_reply")))
                                    {
                                        // Only JSON-object payloads can carry the id used for
                                        // matching. A payload without an id releases nothing.
                                        if (strContext.Trim().StartsWith("{"))
                                        {
                                            UploadProjectInfoToClound.TopicObj TopicObjTmp =
                                                JsonConvert.DeserializeObject<UploadProjectInfoToClound.TopicObj>
                                                    (strContext.Trim());
                                            if (TopicObjTmp != null && TopicObjTmp.id != null)
                                            {
                                                // MAC-edit replies are matched only by message id,
                                                // with no gateway-identity check on the topic.
                                                if (strTopic.Contains("gateway/mac/edit_reply"))
                                                {
                                                    //waitingSessionТФгкУЛгаЗЕЛижЎЧАЃЌУЛгаЗЕЛиULdeviceMessage
                                                    List<WaitSession>
                                                        waitingSessionList =
                                                            GateWayCommonTmp.myWaitParam.Where(
                                                                p =>
                                                                    (p != null &&
                                                                     (p.watiforResponse &&
                                                                      p.MessageID == TopicObjTmp.id
                                                                    ))).ToList();
                                                    if (waitingSessionList != null && waitingSessionList.Count > 0)
                                                    {

                                                        foreach (var waitingSessionTmp in waitingSessionList)
                                                        {
                                                            waitingSessionTmp.watiforResponse = false;

                                                            waitingSessionTmp.strContext = strContext;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Other replies need the same message id, a wait
                                                    // that is not for the current driver's down topic,
                                                    // and the same gateway-identity match used by the
                                                    // driver branches.
                                                    List<WaitSession>
                                                            waitingSessionList =
                                                                GateWayCommonTmp.myWaitParam.Where(
                                                                    p =>
                                                                        (p != null &&
                                                                         (p.watiforResponse &&
                                                                          p.MessageID == TopicObjTmp.id &&
                                                                          !(p.strTopic.Contains("/custom/native/" + strCurrentCommunicationDriverName + "/down")) && (
                                                                          ((p.gw_id != null && p.gw_id != "" && p.gw_id != "0") && strTopic.Contains(p.gw_id)) || ((p.strOid != null && p.strOid != "" && p.strOid != "0") && strTopic.Contains(p.strOid)) || ((p.gw_idTmp != null && p.gw_idTmp != "" && p.gw_idTmp != "0") && strTopic.Contains(p.gw_idTmp)) ||
                                                                           ((strTopic.Contains(p.gw_mac) || strTopic.ToUpper().Contains(p.gw_mac) || strTopic.Contains(p.gw_macTmp)) || strTopic.ToUpper().Contains(p.gw_macTmp)))

                                                                            ))).ToList();
                                                    if (waitingSessionList != null && waitingSessionList.Count > 0)
                                                    {

                                                        foreach (var waitingSessionTmp in waitingSessionList)
                                                        {
                                                            waitingSessionTmp.strContext = strContext;
                                                            waitingSessionTmp.watiforResponse = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to debug output. Any fields changed before the
                // failure stay changed, and the rest of the message is not processed.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        //аТдіUDPЭЈгУКЏЪ§
        public void closeClient()
        {
            // Shuts down both directions and closes the socket only while it reports Connected.
            // Errors while closing are ignored.
            try
            {
                if (tcpClient != null && tcpClient.Connected)
                {
                    tcpClient.Shutdown(SocketShutdown.Both);
                    tcpClient.Close();
                }
            }
            catch (Exception ex)
            {

            }
            // The reference is cleared whether or not closing succeeded, so any later send needs a
            // new client.
            tcpClient = null;
        }

        /// <summary>
        /// Same shutdown as closeClient, but tcpClient is left assigned. A disconnected or null
        /// client is not touched, and the OTA handler calls this at install step "0".
        /// </summary>
        public void JustCloseClient()
        {

            try
            {
                if (tcpClient != null && tcpClient.Connected)
                {
                    tcpClient.Shutdown(SocketShutdown.Both);
                    tcpClient.Close();
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Sends a request object with a fresh id and time stamp to getRoomListTopic, passing 3000
        /// as the final argument. Returns false if the send fails. On success the reply is handed
        /// to Gateway_receiveEvent and then TimeBetwnNext runs with BackupMaxSendByteOnce.
        /// </summary>
        public bool GetGateWaySpace()
        {
            UploadProjectInfoToClound.TopicObj TopicObjTmp = new UploadProjectInfoToClound.TopicObj();
            // The same id goes both into the body and as a separate argument to FinalTcpSendArray.
            TopicObjTmp.id = getMessageID();
            TopicObjTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string strResponce = null;
            if (
                KNXUDP.FinalTcpSendArray(ref strResponce, this.tcpClient, TopicObjTmp, TopicObjTmp.id,
                    getRoomListTopic, this, true, null, 3000))
            {
                // strResponce holds whatever FinalTcpSendArray wrote through the ref parameter; it
                // is passed on under the request topic.
                Gateway_receiveEvent(this, getRoomListTopic, strResponce, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);

            }
            else
                return false;
            return true;
        }

        public bool ConfigGateWaySpace()
        {
            // Looks up the project by ProjectGuid in CsConst.myProjectList. If none is found,
            // nothing is sent and the method still returns true; if several match, the first one
            // is used.
            if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == ProjectGuid).Count() > 0)
            {
                ProjectStruct myProject =
                    (from p in CsConst.myProjectList where p != null && p.ProjectGuid == ProjectGuid select p)
                        .FirstOrDefault();
                // Builds one space per building entry, using the GUID as uid. Entries with
                // roomType FLOOR get a null parentId, and all others point at ParentGuid. A room
                // under a floor therefore carries the floor's GUID as its parent.
                SpacesInfo SpacesInfoTmp = new SpacesInfo();
                foreach (var BuildingStructTmp in myProject.myBuildingList)
                {
                    Spaces SpacesTmp = new Spaces();
                    SpacesTmp.name = BuildingStructTmp.Room;
                    SpacesTmp.uid = BuildingStructTmp.BuildingGuid.ToString();
                    SpacesTmp.roomType = BuildingStructTmp.roomType.ToString();

                    if (BuildingStructTmp.roomType == RoomType.FLOOR)
                        SpacesTmp.parentId = null;
                    else
                        SpacesTmp.parentId = BuildingStructTmp.ParentGuid.ToString();
                    SpacesInfoTmp.objects.Add(SpacesTmp);
                }
                SpacesInfoTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                SpacesInfoTmp.id = getMessageID();
                string strRes = null;
                // A failed send returns false. On success the reply text is not inspected, and
                // only a TimeBetwnNext call with 20 follows.
                if (
                    !KNXUDP.FinalTcpSendArray(ref strRes, this.tcpClient, SpacesInfoTmp, SpacesInfoTmp.id,
                        addRoomCoverTopic, this, true, null, 3000))
                {
                    return false;
                }
                CommonFunction.TimeBetwnNext(20, this);

            }
            // True both after a successful send and when no project matched.
            return true;
        }

        /// <summary>
        /// Sends the GUIDs of all of the matching project's building entries to
        /// getRoomBindListTopic and routes the reply through Gateway_receiveEvent. An empty
        /// building list still sends a request with an empty objects list.
        /// </summary>
        public bool GetHomeBindList()
        {
            if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == ProjectGuid).Count() > 0)
            {
                ProjectStruct myProject =
                    (from p in CsConst.myProjectList where p != null && p.ProjectGuid == ProjectGuid select p)
                        .FirstOrDefault();
                getHomeBindList getHomeBindListTmp = new getHomeBindList();
                getHomeBindListTmp.objects = new List<string>();
                // GUIDs are added in building-list order, one string per entry, so duplicate
                // entries produce duplicate strings.
                for (int i = 0; i < myProject.myBuildingList.Count; i++)
                {
                    getHomeBindListTmp.objects.Add(myProject.myBuildingList[i].BuildingGuid.ToString());
                }
                getHomeBindListTmp.id = getMessageID();
                getHomeBindListTmp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                string strResponce = null;
                // Same send pattern as GetGateWaySpace, with the id passed both in the body and as
                // an argument.
                if (
                    KNXUDP.FinalTcpSendArray(ref strResponce, this.tcpClient, getHomeBindListTmp, getHomeBindListTmp.id,
                        getRoomBindListTopic, this, true, null, 3000))
                {
                    Gateway_receiveEvent(this, getRoomBindListTopic, strResponce, null);
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
                else
                    return false;
            }
            // True when the send succeeded or when no project matched; false only when
            // FinalTcpSendArray reports failure.
            return true;
        }
    }
}
