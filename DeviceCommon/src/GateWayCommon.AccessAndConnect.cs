/*
 * Builds gateway commands and sends them over TCP: slave-gateway pairing and deletion, Zigbee
 * discovery, panel-button attribute and bind-list reads and writes, and raw binary packets for
 * backup, driver and restore transfers. Each JSON command gets a new message id and a 13-digit
 * timestamp, then goes to KNXUDP.FinalTcpSendArray with a topic string, tcpClient and this
 * gateway. Methods that pass true there then parse strAES as the reply, and most successful calls
 * pause through CommonFunction.TimeBetwnNext so that the next command is spaced out. TcpConnect
 * opens either a plain Socket or, in Honeywell mode with TLS enabled, a TLS stream read by a
 * background worker. ValidateServerCertificate can only accept a chain rooted at the gateway CA
 * after InstallCertificate has stored that CA in the static gatewayCa.
 */
using DeviceCommon.Zigbee;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Runtime-only flags: [JsonIgnore] keeps them out of the gateway's JSON form, so they are
        /// never written out or restored with it.
        /// </summary>
        [JsonIgnore]
        public bool isClearbyteListExpect { get; set; }
        [JsonIgnore]
        public bool isCheckbytList { get; set; }
        [JsonIgnore]
        public bool isReceiveTCPCommand { get; set; }

        /// <summary>
        /// Outcome of an access attempt (success and fail flags, failure code, MAC). These are kept
        /// out of JSON, so a stored gateway carries no earlier result.
        /// </summary>
        [JsonIgnore]
        public bool isAccessSuccees { get; set; }
        [JsonIgnore]
        public bool isAccessFail { get; set; }
        [JsonIgnore]
        public int AccessFailCode { get; set; }
        [JsonIgnore]
        public string AccessMac { get; set; }
        /// <summary>
        /// Sends a LINKDEVICE access request that opens a window of intTime, sent as a string (180
        /// becomes "180"). The result of the send is ignored, so the return value is always the
        /// window length and never tells whether the send succeeded.
        /// </summary>
        public int SlaveGatewayAceess(int intTime = 180)
        {
            SlaveGatewayAcess myClass = new SlaveGatewayAcess();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

            myClass.objects.spk = "LINKDEVICE";
            myClass.objects.time = intTime.ToString();

            // Passed by ref but not read afterwards, because no reply is requested (the reply flag
            // is left at its default).
            string strAES = null;
            KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, SlaveGatewayAceessTop, this);
            return intTime;
        }
        /// <summary>
        /// Asks the gateway to delete one slave gateway, given by its oid. The reply flag is true,
        /// and the method returns the send result directly, without any pause afterwards.
        /// </summary>
        public bool SlaveGatewayDelete(string stroid)
        {
            SlaveGatewayDeleteStruc myClass = new SlaveGatewayDeleteStruc();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

            // The objects list holds exactly this one oid, so each call deletes a single entry.
            myClass.objects.Add(new oidObject { oid = stroid });
            string strAES = null;
            return KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, SlaveGatewayDeleteTop, this, true);
        }
        /// <summary>
        /// Same as SlaveGatewayAceess but also sets objects.mac to strMac. It likewise returns
        /// intTime whatever the send result.
        /// </summary>
        public int SlaveGatewayAceessWithMac(string strMac, int intTime = 180)
        {
            SlaveGatewayAcess myClass = new SlaveGatewayAcess();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.objects.spk = "LINKDEVICE";
            myClass.objects.mac = strMac;
            myClass.objects.time = intTime.ToString();
            string strAES = null;
            KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, SlaveGatewayAceessTop, this);
            return intTime;
        }
        /// <summary>
        /// Starts a Zigbee new-device search on cluster 0 with command 94. Unlike the slave
        /// request, Data.Time is sent as an integer. The return value is the window length, not the
        /// send result.
        /// </summary>
        public int ZigbeeDeviceAccees(int intTime = 180)
        {
            ZigbeeDeviceAccess myClass = new ZigbeeDeviceAccess();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.Cluster_ID = 0;
            myClass.Command = 94;
            myClass.Data.Time = intTime;
            string strAES = null;
            KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.SearchNewDevice.ToString(), this);
            return intTime;
        }

        /// <summary>
        /// Requests the device MAC list (cluster 0, command 87) without reading a reply. It returns
        /// false at once if the send fails; otherwise it waits BackupMaxSendByteOnce before
        /// returning true.
        /// </summary>
        public bool GetZigbeeDeviceMACDeviceListy()
        {
            ZigbeePrimordialBasic myClass = new ZigbeePrimordialBasic();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.Cluster_ID = 0;
            myClass.Command = 87;
            string strAES = null;
            if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.GetDeviceMACDeviceList.ToString(), this))
            {
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Requests info on the Zigbee devices under this gateway (command 93). It returns the raw
        /// send result and does not parse a reply.
        /// </summary>
        public bool GateZigbeeDeviceUnderGateway()
        {
            ZigbeePrimordialBasic myClass = new ZigbeePrimordialBasic();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.Cluster_ID = 0;
            myClass.Command = 93;
            string strAES = null;
            // The receive list is emptied and MaxZigbeeDevice is raised to Int32.MaxValue before
            // the send, so nothing from an earlier query is still present when this query's
            // replies are collected.
            ZigbeeDeviceWhenReceive.Clear();
            MaxZigbeeDevice = Int32.MaxValue;
            return KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.GetDeviceInfo.ToString(), this);
        }
        /// <summary>
        /// Reads attribute 0x1985 on cluster 6 (command 108) and merges the reply into the device's
        /// attribute list. The reply text comes back in strAES because the reply flag is true.
        /// </summary>
        public bool ReadZigbeePanelButtonAttribute(ZigbeeDeviceBasic ZigbeeDeviceBasicTmp) {
            //Read zigbee device panel button attribut
            ZigbeeDeviceAttributeRead myClass = new ZigbeeDeviceAttributeRead();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.DeviceAddr = ZigbeeDeviceBasicTmp.DeviceAddr;
            myClass.Epoint = ZigbeeDeviceBasicTmp.Epoint;
            myClass.Cluster_ID = 6;
            myClass.Command = 108;

            myClass.data.AttriBute.Add(new ZigbeeDeviceAttributeDataAttriButeInfo { AttriButeId = 0x1985 });
            string strAES = null;

            if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.GetDeviceStatus.ToString(), this,true))
            {
                // Everything before the first '{' is cut off before JSON parsing. If the text has
                // no '{', IndexOf gives -1 and Remove throws ArgumentOutOfRangeException, which
                // this method does not catch.
                ZigbeeDeviceAttributRespon myClass1 = JsonConvert.DeserializeObject<ZigbeeDeviceAttributRespon>(strAES.Remove(0, strAES.IndexOf("{")));
                if (myClass1 != null && myClass1.data != null && myClass1.data.AttriBute != null)
                    if (myClass1 != null && myClass1.data != null && myClass1.data.AttriBute != null)
                    {
                        // Merge by AttributeId. For example, with a local list {0x1985} and a
                        // reply of {0x1985, 0x0000}, the first is updated in place and the second
                        // is appended as the received object itself.
                        foreach (AttributeDataObj AttriBute in myClass1.data.AttriBute)
                        {
                            // Only the first local entry with a matching id is refreshed; any
                            // later duplicates with the same id keep their old data.
                            if (ZigbeeDeviceBasicTmp.myAttributeDataObjList.Where(p => p.AttributeId == AttriBute.AttributeId).Count() > 0)
                            {
                                AttributeDataObj AttributeDataObjTmp = ZigbeeDeviceBasicTmp.myAttributeDataObjList.Where(p => p.AttributeId == AttriBute.AttributeId).FirstOrDefault();
                                AttributeDataObjTmp.AttriButeData = AttriBute.AttriButeData;
                                AttributeDataObjTmp.AttriButeDataHex = AttriBute.AttriButeDataHex;
                                AttributeDataObjTmp.AttriButeDataLength = AttriBute.AttriButeDataLength;
                                AttributeDataObjTmp.AttriButeDataType = AttriBute.AttriButeDataType;

                                // Refreshed entries get isSaveInfo set to false; appended entries
                                // keep whatever value the parsed object carries.
                                AttributeDataObjTmp.isSaveInfo = false;
                            }
                            else
                            {
                                ZigbeeDeviceBasicTmp.myAttributeDataObjList.Add(AttriBute);
                            }
                        }
                    }
                // The pause happens only after a successful send, whether or not the reply held
                // any attributes.
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
                return false;

            return true;
        }
        /// <summary>
        /// Writes one attribute back to the device on cluster 6 (command 120, SendMode 2, Undivided
        /// 0), copying the id, data type and data from AttributeDataObjTmp. It waits 20 after a
        /// successful send and returns false without waiting if the send fails.
        /// </summary>
        public bool SaveZigbeePanelButtonAttribute(ZigbeeDeviceBasic ZigbeeDeviceBasicTmp, AttributeDataObj AttributeDataObjTmp)
        {
            ZigbeeDeviceAttributeSave myClass = new ZigbeeDeviceAttributeSave();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.DeviceAddr = ZigbeeDeviceBasicTmp.DeviceAddr;
            myClass.Epoint = ZigbeeDeviceBasicTmp.Epoint;
            myClass.Cluster_ID = 6;
            myClass.Command = 120;
            myClass.SendMode = 2;
            myClass.data.Undivided = 0;

            myClass.data.AttributeId = AttributeDataObjTmp.AttributeId;
            myClass.data.AttriButeDataType = AttributeDataObjTmp.AttriButeDataType;
            myClass.data.AttributeData = AttributeDataObjTmp.AttriButeData;
            string strAES = null;

            if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.SetWritableValue.ToString(), this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// Reads the device's bind list (command 5007) and replaces the local BindList with the
        /// list the device returns.
        /// </summary>
        public bool ReadZigbeePanelButtonBindList(ZigbeeDeviceBasic ZigbeeDeviceBasicTmp)
        {
            // Request Device Bind Report
            ZigbeeOprationDataHeader myClass = new ZigbeeOprationDataHeader();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.DeviceAddr = ZigbeeDeviceBasicTmp.DeviceAddr;
            myClass.Epoint = ZigbeeDeviceBasicTmp.Epoint;
            myClass.Cluster_ID = 0;
            myClass.Command = 5007;

            string strAES = null;

            if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.GetDeviceBind.ToString(), this,true))
            {
                // The list is cleared only once the send has succeeded, so a failed request leaves
                // the old local list untouched.
                ZigbeeDeviceBasicTmp.BindList.Clear();
                ZigbeeGetDeviceBindListRespon myClass1 = JsonConvert.DeserializeObject<ZigbeeGetDeviceBindListRespon>(strAES.Remove(0, strAES.IndexOf("{")));
                // If the reply has no list, BindList stays empty and isReadedBindList is still set
                // to true below.
                if (myClass1 != null && myClass1.data != null && myClass1.data != null && myClass1.data.BindList != null)
                {
                    foreach (ZigbeeDeviceBasic.ZigbeeBindObject BindList in myClass1.data.BindList)
                    {
                        ZigbeeDeviceBasicTmp.BindList.Add(BindList);
                    }
                }
                ZigbeeDeviceBasicTmp.isReadedBindList = true;
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
                return false;

            return true;
        }
        /// <summary>
        /// Sends a clear-bind command (5006) to the device. The local BindList is not changed, so
        /// callers that want the two in step must update or re-read it themselves.
        /// </summary>
        public bool ClearZigbeePanelButtonBindList(ZigbeeDeviceBasic ZigbeeDeviceBasicTmp)
        {
            ZigbeeUnBindDeviceList myClass = new ZigbeeUnBindDeviceList();
            myClass.id = getMessageID();
            myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            myClass.DeviceAddr = ZigbeeDeviceBasicTmp.DeviceAddr;
            myClass.Epoint = ZigbeeDeviceBasicTmp.Epoint;
            myClass.Cluster_ID = 0;
            myClass.Command = 5006;


            string strAES = null;
            if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.ClearBindInfo.ToString(), this, true))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;

            return true;
        }
        /// <summary>
        /// Writes every entry of BindList to the device, one message per entry. Entries not marked
        /// isDelete are sent as SetBind (5001), even if they are unchanged. Entries marked isDelete
        /// are sent as RemoveBind (5003).
        /// </summary>
        public bool SvaeZigbeePanelButtonBindList(ZigbeeDeviceBasic ZigbeeDeviceBasicTmp)
        {
            foreach (ZigbeeDeviceBasic.ZigbeeBindObject Bind in ZigbeeDeviceBasicTmp.BindList)
            {
                if (!Bind.isDelete)
                {
                    string strAES = null;

                    ZigbeeBindDeviceList myClass = new ZigbeeBindDeviceList();
                    myClass.id = getMessageID();
                    myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                    myClass.DeviceAddr = ZigbeeDeviceBasicTmp.DeviceAddr;
                    myClass.Epoint = ZigbeeDeviceBasicTmp.Epoint;
                    myClass.Cluster_ID = 0;
                    myClass.Command = 5001;
                    myClass.data.BindList.Add(Bind);


                    // On success the entry's isNewAdd and isChanged flags are cleared. On failure
                    // the method returns at once, so earlier entries have already been sent, later
                    // ones have not, and deleted entries stay in the list.
                    if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.SetBind.ToString(), this,true))
                    {
                        Bind.isNewAdd = false;
                        Bind.isChanged = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                else if (Bind.isDelete)
                {
                    string strAES = null;

                    ZigbeeUnBindDeviceList myClass = new ZigbeeUnBindDeviceList();
                    myClass.id = getMessageID();
                    myClass.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                    myClass.DeviceAddr = ZigbeeDeviceBasicTmp.DeviceAddr;
                    myClass.Epoint = ZigbeeDeviceBasicTmp.Epoint;
                    myClass.Cluster_ID = 0;
                    myClass.Command = 5003;
                    myClass.data.RemoveBindList.Add(Bind);

                    if (KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, myClass, myClass.id, ZigbeeEnum.ZigbeeTopDefine.RemoveBind.ToString(), this,true))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            // Deleted entries are dropped from the local list only after every send has succeeded.
            // Walking backwards keeps the remaining indices valid while items are removed.
            for (int intIndex = ZigbeeDeviceBasicTmp.BindList.Count - 1; intIndex >= 0; intIndex--)
            {
                var Bind = ZigbeeDeviceBasicTmp.BindList[intIndex];
                if (Bind.isDelete)
                {
                    ZigbeeDeviceBasicTmp.BindList.Remove(Bind);
                }
            }
            return true;
        }

        /// <summary>
        /// Set to Int32.MaxValue by GateZigbeeDeviceUnderGateway before each device query;
        /// JsonIgnore keeps it out of the stored gateway.
        /// </summary>
        [JsonIgnore]
        public int MaxZigbeeDevice { get; set; }
        /// <summary>
        /// Sends a 13-byte request for backup packet iPacketNum and then waits 200. Numbers above
        /// BackupPacketSum send nothing, and the method returns true in every case.
        /// </summary>
        public bool StartBackupGatewayData(int iPacketNum)
        {
            bool bError = true;
            if (iPacketNum <= BackupPacketSum)
            {
                // Layout: bytes 0-2 are the first three bytes of StringToByte("hex"), bytes 3-6
                // are the id 01 01 02 01, bytes 7-10 are the payload length, and bytes 11-12 are
                // the packet number.
                byte[] topStr = new byte[13];
                byte[] lengthByte = new byte[4];
                // On a little-endian host, GetBytes(2) yields {02,00,00,00}, and copying it in
                // reverse puts 00 00 00 02 on the wire, which is big-endian. The length of 2
                // covers the two packet-number bytes.
                lengthByte = BitConverter.GetBytes(0x02);

                byte[] startHex = CommonFunction.StringToByte("hex");
                topStr[0] = startHex[0];
                topStr[1] = startHex[1];
                topStr[2] = startHex[2];
                topStr[3] = 0x01;              //id-1
                topStr[4] = 0x01;              //id-2
                topStr[5] = 0x02;              //id-3
                topStr[6] = 0x01;              //id-4
                topStr[7] = lengthByte[3];              //length
                topStr[8] = lengthByte[2];              //length 3
                topStr[9] = lengthByte[1];              //length 2
                topStr[10] = lengthByte[0];              //length 1

                // High byte, then low byte: packet 300 is sent as 0x01, 0x2C. Only numbers up to
                // 65535 fit in these two bytes.
                topStr[11] = (byte)(iPacketNum / 256);
                topStr[12] = (byte)(iPacketNum % 256);

                string strAES = "";
                KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, null, "", "hex", this, false, topStr);
                CommonFunction.TimeBetwnNext(200, this);
            }
            return bError;
        }
        /// <summary>
        /// Sends chunk DriverStupCurrentPackNum of arrayDriverZipFile with a 17-byte header. It
        /// reads the current packet number but does not advance it, so the caller must move it on
        /// between calls. It returns true on every path, including when nothing is sent.
        /// </summary>
        private bool DriverSendPacket(byte iPackid1, byte iPackid2)
        {
            if (DriverStupPacketSum != 0)
            {
                if (DriverStupCurrentPackNum <= DriverStupPacketSum)
                {
                    // Chunks are DriverMaxSendByteOnce KB, and the last one takes the remainder.
                    // For example, with a 5000-byte file and a maximum of 2, chunks are 2048
                    // bytes, the total is 3 packets, and packet 3 is 5000 - 2*2048 = 904 bytes.
                    int siglPackLength = DriverMaxSendByteOnce * 1024;
                    if (DriverStupPacketSum == DriverStupCurrentPackNum)
                        siglPackLength = arrayDriverZipFile.Length - (DriverStupPacketSum - 1) * DriverMaxSendByteOnce * 1024;

                    byte[] topStr = new byte[17 + siglPackLength];
                    byte[] lengthByte = new byte[4];
                    // The payload length is 6 + chunk: two packet-id bytes plus four chunk-length
                    // bytes, followed by the data.
                    lengthByte = BitConverter.GetBytes(0x06 + siglPackLength);

                    byte[] startHex = CommonFunction.StringToByte("hex");
                    topStr[0] = startHex[0];
                    topStr[1] = startHex[1];
                    topStr[2] = startHex[2];
                    topStr[3] = 0x01;              //id-1
                    topStr[4] = 0x01;              //id-2
                    // The id bytes are 01 01 01 06 for driver packets; restore packets differ only
                    // in id-3, which is 0x02.
                    topStr[5] = 0x01;              //id-3
                    topStr[6] = 0x06;              //id-4
                    topStr[7] = lengthByte[3];              //length
                    topStr[8] = lengthByte[2];              //length 3
                    topStr[9] = lengthByte[1];              //length 2
                    topStr[10] = lengthByte[0];              //length 1
                    topStr[11] = iPackid1;
                    topStr[12] = iPackid2;

                    byte[] siglePackLengthByte = new byte[4];
                    siglePackLengthByte = BitConverter.GetBytes(siglPackLength);
                    // The chunk length is written big-endian in bytes 13-16, in the same reversed
                    // way as the payload length.
                    topStr[13] = siglePackLengthByte[3];
                    topStr[14] = siglePackLengthByte[2];
                    topStr[15] = siglePackLengthByte[1];
                    topStr[16] = siglePackLengthByte[0];
                    // The data is copied from offset chunk size × (current packet - 1), so packet
                    // 1 starts at 0 and packet 3 of the example starts at 4096.
                    Array.Copy(arrayDriverZipFile, DriverMaxSendByteOnce * 1024 * (DriverStupCurrentPackNum - 1), topStr, 17, siglPackLength);
                    string strAES = "";
                    KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, null, "", "hex", this, false, topStr);
                    return true;
                }
            }
            return true;
        }
        //model Packet send funciton
        private bool SendPacketRestore(byte iPackid1, byte iPackid2)
        {
            if (RestorPacketSum != 0)
            {
                if (RestorCurrentPackNum <= RestorPacketSum)
                {
                    int siglPackLength = RestorMaxSendByteOnce * 1024;
                    // For the last packet, the length is what remains after the earlier full
                    // chunks.
                    if (RestorCurrentPackNum == RestorPacketSum)
                        siglPackLength = arrayForRestore.Length - (RestorCurrentPackNum - 1) * RestorMaxSendByteOnce * 1024;

                    byte[] topStr = new byte[17 + siglPackLength];
                    byte[] lengthByte = new byte[4];
                    lengthByte = BitConverter.GetBytes(0x06 + siglPackLength);

                    byte[] startHex = CommonFunction.StringToByte("hex");
                    topStr[0] = startHex[0];
                    topStr[1] = startHex[1];
                    topStr[2] = startHex[2];
                    topStr[3] = 0x01;              //id-1
                    topStr[4] = 0x01;              //id-2
                    topStr[5] = 0x02;              //id-3
                    topStr[6] = 0x06;              //id-4
                    topStr[7] = lengthByte[3];              //length
                    topStr[8] = lengthByte[2];              //length 3
                    topStr[9] = lengthByte[1];              //length 2
                    topStr[10] = lengthByte[0];              //length 1
                    topStr[11] = iPackid1;
                    topStr[12] = iPackid2;

                    byte[] siglePackLengthByte = new byte[4];
                    siglePackLengthByte = BitConverter.GetBytes(siglPackLength);
                    topStr[13] = siglePackLengthByte[3];
                    topStr[14] = siglePackLengthByte[2];
                    topStr[15] = siglePackLengthByte[1];
                    topStr[16] = siglePackLengthByte[0];
                    // Restore chunk n starts at RestorMaxSendByteOnce × 1024 × (n - 1) in
                    // arrayForRestore.
                    Array.Copy(arrayForRestore, RestorMaxSendByteOnce * 1024 * (RestorCurrentPackNum - 1), topStr, 17, siglPackLength);
                    string strAES = "";
                    KNXUDP.FinalTcpSendArray(ref strAES, tcpClient, null, "", "hex", this, false, topStr);
                    return true;
                }
            }
            return true;
        }
        /// <summary>
        /// Opens the link to the gateway on port 8586 unless another port is given. It returns
        /// false on any exception or TLS authentication failure. Otherwise it returns true,
        /// including when a live connection already exists or when the connect has not finished
        /// within the 2-second wait.
        /// </summary>
        public bool TcpConnect(string ip, int port = 8586)
        {
            try
            {
                // Both timestamps are reset to now at every connect attempt, before either branch
                // runs.
                dt1 = DateTime.Now;
                dt2 = DateTime.Now;
                // TLS is used only in Honeywell mode and only when tls_enable holds exactly the
                // string "true"; every other case takes the plain socket branch.
                if (CsConst.isHoneyWell && objects != null && objects.tls_enable != null && objects.tls_enable == "true")
                {
                    //判断是否存在 ssl连接，没有才进行创建
                    if (tcpClientSsl == null || !tcpClientSsl.Connected)
                    {
                        // The CA certificate is loaded before the handshake, so the gateway's
                        // chain can be validated against it.
                        InstallCertificate();

                        // Any stale client is closed before a new one is created, so only one TLS
                        // client is held at a time.
                        if (tcpClientSsl != null)
                        {
                            tcpClientSsl.Close();
                            tcpClientSsl.Dispose();
                        }


                        tcpClientSsl = new TcpClient();
                        IAsyncResult result = tcpClientSsl.BeginConnect(ip, port, TCPSSLConnectCallBack, null);
                        // Waits up to 2 seconds. If the connect has not finished, GetStream below
                        // throws, and the outer catch clears both TLS fields and returns false.
                        result.AsyncWaitHandle.WaitOne(2000);

                        sslStream = new SslStream(
                        tcpClientSsl.GetStream(),
                        false,
                        new RemoteCertificateValidationCallback(ValidateServerCertificate),
                        null
                        );
                        /*AES 解码规则软件盒子里面的规则，钥匙头尾算起第一个字节（AES解码）*/
                        string strTmp1 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY1.txt").Substring(1, 4);
                        string strTmp2 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY2.txt").Substring(2, 4);
                        string strTmp3 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY3.txt").Substring(3, 4);
                        string strTmp4 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY4.txt").Substring(4, 4);
                        string strKey = strTmp1 + strTmp2 + strTmp3 + strTmp4;

                        string strTmpClient = System.IO.File.ReadAllText(Application.StartupPath + "\\Client-cert.txt");
                        string strClient = CommonFunction.AesDecrypt(strTmpClient, strKey, strKey);
                        // The decrypted text is space-separated hex byte values, so "0A FF"
                        // becomes {0x0A, 0xFF}.
                        string[] strKeyClient = strClient.Split(' ');
                        byte[] KeyClient = new byte[strKeyClient.Length];

                        for (int i = 0; i < strKeyClient.Length; i++)
                        {
                            KeyClient[i] = Convert.ToByte(strKeyClient[i], 16);
                        }
                        System.Security.Cryptography.X509Certificates.X509Certificate2 CertificateClient = new System.Security.Cryptography.X509Certificates.X509Certificate2(KeyClient, "<certificate-password>");
                        string strTmpCa = System.IO.File.ReadAllText(Application.StartupPath + "\\Ca-cert.txt");
                        string strCa = CommonFunction.AesDecrypt(strTmpCa, strKey, strKey);
                        string[] strKeyCa = strCa.Split(' ');
                        byte[] KeyCa = new byte[strKeyCa.Length];
                        for (int i = 0; i < strKeyCa.Length; i++)
                        {
                            KeyCa[i] = Convert.ToByte(strKeyCa[i], 16);
                        }
                        System.Security.Cryptography.X509Certificates.X509Certificate2 CertificateCa = new System.Security.Cryptography.X509Certificates.X509Certificate2(KeyCa, "<certificate-password>");

                        // The client certificate and the CA are both offered to the server as
                        // client certificates.
                        X509Certificate2Collection certificates = new X509Certificate2Collection();
                        certificates.Add(CertificateClient);
                        certificates.Add(CertificateCa);
                        try
                        {
                            // Only TLS 1.2 is allowed and revocation is not checked. The host name
                            // must match the server certificate; otherwise a name error is
                            // reported, and ValidateServerCertificate rejects it.
                            sslStream.AuthenticateAsClient("RENVETO-LINK-8586",
                               certificates, SslProtocols.Tls12, false);
                            // The buffer is sized to the socket's receive buffer and reused for
                            // every read by the worker started next.
                            buffer = new byte[tcpClientSsl.ReceiveBufferSize];
                            backgroundworkerForSSLRead = new BackgroundWorker();
                            backgroundworkerForSSLRead.DoWork += BackgroundworkerForSSLRead_DoWork;
                            backgroundworkerForSSLRead.RunWorkerAsync();
                        }
                        catch (AuthenticationException e)
                        {
                            Console.WriteLine("Exception: {0}", e.Message);
                            if (e.InnerException != null)
                            {
                                Console.WriteLine("Inner exception: {0}", e.InnerException.Message);
                            }
                            Console.WriteLine("Authentication failed - closing the connection.");
                            tcpClientSsl.Close();
                            tcpClientSsl.Dispose();
                            return false;
                        }
                    }
                }
                else
                {
                    //判断是否存在 socket连接，没有才进行创建
                    if (tcpClient == null || !tcpClient.Connected)
                    {

                        // The plain socket is bound to CommonHelper.myLocalIP with port 0, so the
                        // OS picks the local port and traffic leaves from that interface.
                        tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        tcpClient.Blocking = true;
                        EndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(CommonHelper.myLocalIP), 0);
                        tcpClient.Bind(localEndPoint);
                        tcpClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        EndPoint endPoint = new IPEndPoint(IPAddress.Parse(ip), port);
                        // Run is triggered from TCPConnectCallBack; this thread only waits up to 2
                        // seconds and returns true whether or not the connect has finished.
                        IAsyncResult result = tcpClient.BeginConnect(endPoint, TCPConnectCallBack, null);
                        result.AsyncWaitHandle.WaitOne(2000);
                    }
                }
            }
            catch (Exception e)
            {
                sslStream = null;
                if (tcpClientSsl != null)
                    tcpClientSsl.Dispose();
                tcpClientSsl = null;
                System.Diagnostics.Debug.WriteLine(e.ToString());
                return false;
            }

            return true;

        }

        /// <summary>
        /// Reads TLS data for as long as tcpClientSsl is connected. Each chunk is passed to
        /// ReceiveMessageDel and then RunTcpReceiveDel, in that order.
        /// </summary>
        private void BackgroundworkerForSSLRead_DoWork(object sender, DoWorkEventArgs e)
        {
            while (tcpClientSsl != null && tcpClientSsl.Connected)
            {
                try
                {
                    if (sslStream != null)
                    {
                        // A read of 0 bytes means the peer closed the stream. It is turned into an
                        // exception so that the catch below tears down both fields, and
                        // tcpClientSsl becoming null ends the loop.
                        int i = sslStream.Read(buffer, 0, tcpClientSsl.ReceiveBufferSize);
                        if (i == 0)
                            throw new IOException("Connection closed by remote host.");
                        // The exact bytes read are copied into a new array because buffer is
                        // reused by the next read.
                        byte[] ss = new byte[i];
                        Array.Copy(buffer, ss, i);
                        ReceiveMessageDel(ss.Length, ss, true);
                        RunTcpReceiveDel(this, 0);
                    }
                }
                catch
                {
                    // Setting both fields to null here is what lets the next TcpConnect call build
                    // a fresh TLS connection.
                    if (tcpClientSsl != null)
                        tcpClientSsl.Dispose();
                    tcpClientSsl = null;
                    sslStream.Dispose();
                    sslStream = null;
                }
            }
        }

        /// <summary>
        /// The gateway CA that InstallCertificate loaded; only ValidateServerCertificate trusts it.
        /// </summary>
        private static X509Certificate2 gatewayCa;

        /// <summary>
        /// Loads the CA certificate from the encrypted file for ValidateServerCertificate. It is
        /// not added to any certificate store. Any load error is rethrown as a general exception.
        /// </summary>
        public static void InstallCertificate()
        {
            // Uses the same key derivation and hex decoding as TcpConnect. gatewayCa is assigned
            // only after a successful load, so a failed load leaves any earlier CA in place.
            X509Certificate2 cert;
            try
            {
                //open certificates
                string strTmp1 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY1.txt").Substring(1, 4);
                string strTmp2 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY2.txt").Substring(2, 4);
                string strTmp3 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY3.txt").Substring(3, 4);
                string strTmp4 = System.IO.File.ReadAllText(Application.StartupPath + "\\AESKEY4.txt").Substring(4, 4);
                string strKey = strTmp1 + strTmp2 + strTmp3 + strTmp4;
                string strTmpCa = System.IO.File.ReadAllText(Application.StartupPath + "\\Ca-cert.txt");
                string strCa = CommonFunction.AesDecrypt(strTmpCa, strKey, strKey);
                string[] strKeyCa = strCa.Split(' ');
                byte[] Key = new byte[strKeyCa.Length];
                for (int i = 0; i < strKeyCa.Length; i++)
                {
                    Key[i] = Convert.ToByte(strKeyCa[i], 16);
                }
                cert = new X509Certificate2(Key, "<certificate-password>");
            }
            catch
            {
                throw new Exception("Error loading SSL certificate file.");
            }
            gatewayCa = cert;
        }

        /// <summary>
        /// Accepts the server only when the chain and the name check report no policy errors, or
        /// when the only error is the chain and it ends at the gateway CA.
        /// </summary>
        public static bool ValidateServerCertificate(
              object sender,
              X509Certificate certificate,
              X509Chain chain,
              SslPolicyErrors sslPolicyErrors)
        {
            // Example: a gateway certificate signed by the gateway CA gives only
            // RemoteCertificateChainErrors. The chain is then rebuilt with that CA in ExtraStore
            // and unknown roots allowed, and the certificate is accepted only if the last chain
            // element's thumbprint equals the CA's. A name mismatch adds another flag, so the
            // equality test fails and the certificate is rejected.
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors && gatewayCa != null)
            {
                // These settings change the chain object passed in, then Build is run again on the
                // server's certificate.
                chain.ChainPolicy.ExtraStore.Add(gatewayCa);
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                if (chain.Build(new X509Certificate2(certificate))
                    && chain.ChainElements[chain.ChainElements.Count - 1].Certificate.Thumbprint == gatewayCa.Thumbprint)
                    return true;
            }

            Console.WriteLine("Certificate error: {0}", sslPolicyErrors);
            // Do not allow this client to communicate with unauthenticated servers.
            return false;
        }

        /// <summary>
        /// Runs when the connect attempt completes, whether it succeeded or failed; the Connected
        /// check keeps Run from starting after a failed attempt.
        /// </summary>
        private void TCPConnectCallBack(IAsyncResult ar)
        {
            if (tcpClient != null && tcpClient.Connected)
            {
                // send login json to device
                Run();
            }
        }
        /// <summary>
        /// Does nothing; after the 2-second wait, TcpConnect itself continues the TLS setup on the
        /// calling thread.
        /// </summary>
        private void TCPSSLConnectCallBack(IAsyncResult ar)
        {

        }
    }
}
