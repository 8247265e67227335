/*
 * Drives a gateway over its TCP client: scene and logic edits, security-area reads and enable
 * changes, locating, resetting and home-id changes, plus the long backup, restore and
 * driver-install exchanges. Message requests are built as fresh upload objects copied from the
 * caller's models and stamped with getMessageID and ConvertDateTimeLong13.
 * KNXUDP.FinalTcpSendArray sends each one on its operation's topic, and
 * CommonFunction.TimeBetwnNext paces the next call. Backup, restore and driver work instead send
 * hand-built byte frames. They then poll shared flags and lists that only code outside these
 * methods sets, resending on timeouts. Each resets its own flags first, so a second call on one
 * instance while the first waits would clear what the first is polling.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonUserControl;
using Newtonsoft.Json;
using static DeviceCommon.UploadProjectInfoToClound;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Sends every scene in one add-scene request. Each scene and its functions are copied into
        /// new upload objects, so the caller's list is left unchanged. Returns false at once if the
        /// send fails; on success it paces with TimeBetwnNext(20) and returns true.
        /// </summary>
        public bool CreatScene(List<sceneObj> sceneObjList)
        {
            CreatSceneInfo creatinfo = new CreatSceneInfo();
            creatinfo.id = getMessageID();
            creatinfo.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < sceneObjList.Count; i++)
            {
                sceneObjForUplpoad tempScene = new sceneObjForUplpoad();
                var sceneObjTmp = sceneObjList[i];
                tempScene.name = sceneObjTmp.name;
                tempScene.sid = sceneObjTmp.sid;
                tempScene.delay = sceneObjTmp.delay;
                tempScene.group = sceneObjTmp.group;
                tempScene.local = sceneObjTmp.local;
                tempScene.from = sceneObjTmp.from;
                tempScene.src = sceneObjTmp.src;
                // A local scene with no source gets a fixed default source string; only the copy
                // is changed here, unlike in EditScne.
                if (sceneObjTmp.local == "true" && (tempScene.src == null || tempScene.src == ""))
                {
                    tempScene.src = "buspro";
                }


                // ToList takes a snapshot of the uids before they are copied one by one into the
                // upload.
                sceneObjTmp.uids.ToList().ForEach(t => tempScene.uids.Add(t));
                if (sceneObjTmp.functions.Count > 0)
                {
                    for (int j = 0; j < sceneObjTmp.functions.Count; j++)
                    {
                        SceneFuncObj SceneFuncObjTemp = sceneObjTmp.functions[j];
                        SceneFuncObj SceneFuncObjTmp = new SceneFuncObj();
                        SceneFuncObjTmp.delay = SceneFuncObjTemp.delay;
                        SceneFuncObjTmp.sid = SceneFuncObjTemp.sid;
                        SceneFuncObjTmp.identifier = SceneFuncObjTemp.identifier;
                        // The function type is re-derived from the gateway's known lists. A sid
                        // found among SceneLists.objects makes it "scene", a sid found among
                        // LogicResponse.objects makes it "7", and otherwise the caller's type is
                        // kept. A sid present in both lists is treated as a scene.
                        if (SceneLists.objects.Where(p => p.sid == SceneFuncObjTmp.sid).Count() > 0)
                            SceneFuncObjTmp.type = "scene";
                        else if (LogicResponse.objects.Where(p => p.sid == SceneFuncObjTmp.sid).Count() > 0)
                            SceneFuncObjTmp.type = "7";
                        else
                            SceneFuncObjTmp.type = SceneFuncObjTemp.type;
                        // Status pairs are copied into new statusObj instances, so the upload
                        // shares no status objects with the source function.
                        SceneFuncObjTemp.status.ToList().ForEach(t =>
                        {
                            statusObj statusTmp = new statusObj();
                            statusTmp.key = t.key;
                            statusTmp.value = t.value;
                            SceneFuncObjTmp.status.Add(statusTmp);
                        }
                        );
                        tempScene.functions.Add(SceneFuncObjTmp);

                    }
                }
                creatinfo.objects.Add(tempScene);
            }
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref  errMsg, tcpClient, creatinfo, creatinfo.id, addSceneTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;

            }
            return true;
        }

        /// <summary>
        /// Same copy-and-send as CreatScene but on editSceneTopic. Unlike CreatScene it writes the
        /// default source back into the caller's own scene object.
        /// </summary>
        public bool EditScne(List<sceneObj> editcene)
        {
            sceneListsForUpload edit = new sceneListsForUpload();
            edit.id = getMessageID();
            edit.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < editcene.Count; i++)
            {
                sceneObjForUplpoad uploadTemp = new sceneObjForUplpoad();
                uploadTemp.sid = editcene[i].sid;
                uploadTemp.delay = editcene[i].delay;
                uploadTemp.name = editcene[i].name;
                uploadTemp.group = editcene[i].group;
                uploadTemp.local = editcene[i].local;
                uploadTemp.from = editcene[i].from;
                // Here the caller's scene is updated, so the default source stays on the edited
                // scene after the call returns.
                if (editcene[i].local == "true" && (editcene[i].src == null || editcene[i].src == ""))
                {
                    editcene[i].src = "buspro";
                }
                uploadTemp.src = editcene[i].src;
                for (int j = 0; j < editcene[i].functions.Count; j++)
                {

                    SceneFuncObj SceneFuncObjTemp = editcene[i].functions[j];
                    SceneFuncObj SceneFuncObjTmp = new SceneFuncObj();

                    SceneFuncObjTmp.delay = SceneFuncObjTemp.delay;
                    SceneFuncObjTmp.sid = SceneFuncObjTemp.sid;
                    SceneFuncObjTmp.identifier = SceneFuncObjTemp.identifier;
                    // Same type rule as in CreatScene: scene sids first, then logic sids ("7"),
                    // else the given type.
                    if (SceneLists.objects.Where(p => p.sid == SceneFuncObjTmp.sid).Count() > 0)
                        SceneFuncObjTmp.type = "scene";
                    else if (LogicResponse.objects.Where(p => p.sid == SceneFuncObjTmp.sid).Count() > 0)
                        SceneFuncObjTmp.type = "7";
                    else
                        SceneFuncObjTmp.type = SceneFuncObjTemp.type;

                    if (SceneFuncObjTemp.status.Count > 0)
                    {
                        SceneFuncObjTemp.status.ToList().ForEach(t =>
                        {
                            statusObj statusTmp = new statusObj();
                            statusTmp.key = t.key;
                            statusTmp.value = t.value;
                            SceneFuncObjTmp.status.Add(statusTmp);
                        }
                        );
                        
                    }
                    uploadTemp.functions.Add(SceneFuncObjTmp);
                }

                // Uids are appended after the functions; each list keeps the caller's order.
                for (int j = 0; j < editcene[i].uids.Count; j++)
                {
                    string tempsrt = editcene[i].uids[j];
                    uploadTemp.uids.Add(tempsrt);
                }
                edit.objects.Add(uploadTemp);
            }
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref  errMsg, tcpClient, edit, edit.id, editSceneTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;

            }

            return true;
        }

        /// <summary>
        /// Asks the gateway with this objects.device_mac to make itself found for
        /// BackupMaxSendByteOnce, then waits that same amount through TimeBetwnNext before
        /// returning true.
        /// </summary>
        public bool PointingDevice()
        {
            PositioningDeviceInfo info = new PositioningDeviceInfo();
            info.id = getMessageID();
            info.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            info.objects = new PositioningDevice();
            info.objects.device_mac = objects.device_mac;
            info.objects.duration_time = BackupMaxSendByteOnce;
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, info, info.id, findDeviceTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a device-reset request on initializeGatewayTopic for this gateway's MAC.
        /// </summary>
        public bool ClearData()
        {
            // isUnlocalSecret is cleared before sending, so it stays false even when the send
            // fails.
            isUnlocalSecret = false;
            var Resetdevice = new ResetDevice();
            Resetdevice.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            Resetdevice.id = getMessageID();
            Resetdevice.objects = new ResetDeviceInfo();
            Resetdevice.objects.device_mac = objects.device_mac;

            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, Resetdevice, Resetdevice.id, initializeGatewayTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same topic as ClearData; the only difference is a RestoreFactory body whose
        /// reset_factory is "true". isUnlocalSecret is cleared here too before sending.
        /// </summary>
        public bool RestoryFactoryG()
        {
            isUnlocalSecret = false;
            var resetfactory = new RestoreFactorySetting();
            resetfactory.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            resetfactory.id = getMessageID();
            resetfactory.objects = new RestoreFactory();
            resetfactory.objects.device_mac = objects.device_mac;
            resetfactory.objects.reset_factory = "true";

            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, resetfactory, resetfactory.id, initializeGatewayTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        //备份
        public bool BackUpGateWay()
        {
            // Backup runs in three phases. First it asks the gateway to start, resending every
            // 4000 ms until isBackupStarted is set or SendCounter exceeds BackupMaxSendByteOnce.
            // Then it fetches packets 1..BackupPacketSum one by one. Finally it waits up to 10000
            // ms for isBackupGatewaySuccess. Both flags are reset here and set outside this
            // method, while these loops spin without sleeping.
            isBackupStarted = false;
            isBackupGatewaySuccess = false;
            // Cleared so packets left from an earlier backup cannot satisfy the PackID check
            // below.
            KNXUDPReceive.BackupRecive.Clear();
            OnProcess(0);
            DateTime now = DateTime.Now;
            DateTime last = DateTime.Now;
            int SendCounter = 0;
            bool resendAsk = true;
            // Each pass sends one ask. The inner loop then either sees isBackupStarted or, after
            // 4000 ms, gives up or sets resendAsk for another pass.
            while (resendAsk)
            {
                resendAsk = false;
                last = DateTime.Now;
                AskGatewayForBackUpData();
                while (!isBackupStarted)
                {
                    now = DateTime.Now;
                    if (ControlCommonFunction.Compare(now, last) > 4000)
                    {
                        if (SendCounter > BackupMaxSendByteOnce)
                        {
                            break;
                        }
                        SendCounter = SendCounter + 1;
                        resendAsk = true;
                        break;
                    }
                }
            }


            // BackupPacketSum is used only after the start flag is set; packet numbering is
            // 1-based.
            if (isBackupStarted)
            {
                for (int i = 1; i <= BackupPacketSum; i++)
                {

                    // The retry counter is per packet: the packet is requested, then BackupRecive
                    // is scanned for its PackID, and after 2000 ms it is requested again. The
                    // fifth resend (six sends in all, about 12 s) is the last. If that still
                    // brings no packet, the whole backup is abandoned and the current success flag
                    // is returned.
                    SendCounter = 0;

                    bool resendPacket = true;
                    while (resendPacket)
                    {
                        resendPacket = false;
                        now = DateTime.Now;
                        last = DateTime.Now;
                        StartBackupGatewayData(i);
                        bool recive = false;
                        while (!recive)
                        {
                            // BackupRecive is rescanned from the start on every pass because
                            // entries are added to it outside this loop while it runs.
                            for (int j = 0; j < KNXUDPReceive.BackupRecive.Count; j++)
                            {
                                if (KNXUDPReceive.BackupRecive[j].PackID == i)
                                {
                                    recive = true;
                                    break;
                                }
                            }
                            now = DateTime.Now;
                            if (ControlCommonFunction.Compare(now, last) > 2000)
                            {
                                if (SendCounter > 4)
                                {
                                    return isBackupGatewaySuccess;
                                }
                                SendCounter = SendCounter + 1;
                                resendPacket = true;
                                break;
                            }
                        }
                    }
                    // Progress starts at BackupMaxSendByteOnce and grows by up to 80 in integer
                    // steps; for example, with BackupPacketSum 10, packet 5 adds 5 * 80 / 10 = 40.
                    OnProcess(BackupMaxSendByteOnce + i * 80 / BackupPacketSum);
                }
            }
            // This final wait also runs when the start was never acknowledged, so that path still
            // spends up to 10 s before returning the flag.
            last = DateTime.Now;
            now = DateTime.Now;
            while (!isBackupGatewaySuccess)
            {
                now = DateTime.Now;
                if (ControlCommonFunction.Compare(now, last) > 10000)
                {
                    break;
                }
            }
            return isBackupGatewaySuccess;
        }

        /// <summary>
        /// Builds the 14-byte backup-start frame. Bytes 0-2 come from the byte form of "hex", bytes
        /// 3-6 are the fixed values 1, 1, 2, 1, and bytes 7-10 hold the payload length. The three
        /// payload bytes 0, 0, 10 follow.
        /// </summary>
        public bool AskGatewayForBackUpData()
        {
            bool retrunFlase = true;
            byte[] byteForSendAsk = new byte[14];
            byte[] number = new byte[4];
            // BitConverter returns host byte order; copying index 3 down to 0 writes the length
            // most significant first, so on a little-endian host 3 becomes 00 00 00 03, matching
            // the three payload bytes.
            number = BitConverter.GetBytes(3);
            byte[] tempArrayForOne = CommonFunction.StringToByte("hex");
            byteForSendAsk[0] = tempArrayForOne[0];
            byteForSendAsk[1] = tempArrayForOne[1];
            byteForSendAsk[2] = tempArrayForOne[2];
            byteForSendAsk[3] = 1;
            byteForSendAsk[4] = 1;
            byteForSendAsk[5] = 2;
            byteForSendAsk[6] = 1;
            byteForSendAsk[7] = number[3];
            byteForSendAsk[8] = number[2];
            byteForSendAsk[9] = number[1];
            byteForSendAsk[10] = number[0];
            byteForSendAsk[11] = 0;
            byteForSendAsk[12] = 0;
            byteForSendAsk[13] = 10;
            string errMsg = "";
            // The send result and errMsg are ignored and the method always returns true;
            // BackUpGateWay learns of the start only through isBackupStarted.
            KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, null, "", "hex", this, false, byteForSendAsk, 3000);
            return retrunFlase;
        }

        /// <summary>
        /// Restore reads the whole file into arrayForRestore and announces its size to the gateway.
        /// It then waits for flags set elsewhere: isRestoreStart over up to ten 2-second attempts,
        /// then isRestoreGatewaySuccess for up to 60000 ms. Opening the file is outside any try
        /// block, so a missing or locked path throws to the caller.
        /// </summary>
        public bool RestoreGateWay(string path)
        {
            isRestoreGatewaySuccess = false;
            isRestoreStart = false;
            FileStream fs = new FileStream(path, FileMode.Open);
            // The buffer lives in a field; this method itself uses only its length, which is what
            // the frame announces.
            arrayForRestore = new byte[fs.Length];
            int iBytes = arrayForRestore.Length;
            fs.Read(arrayForRestore, 0, arrayForRestore.Length);
            fs.Flush();
            fs.Close();

            // The 17-byte frame uses the same 11-byte header layout as the backup ask, with
            // command bytes 2, 3 and length 6. The 4-byte file size and the bytes 13, 10 follow.
            byte[] sendAsk = new byte[17];
            byte[] numberTmp = new byte[4];
            numberTmp = BitConverter.GetBytes(6);
            byte[] tempArrayForOne = CommonFunction.StringToByte("hex");
            sendAsk[0] = tempArrayForOne[0];
            sendAsk[1] = tempArrayForOne[1];
            sendAsk[2] = tempArrayForOne[2];
            sendAsk[5] = 2;
            sendAsk[6] = 3;
            sendAsk[3] = 1;
            sendAsk[4] = 1;
            sendAsk[7] = numberTmp[3];
            sendAsk[8] = numberTmp[2];
            sendAsk[9] = numberTmp[1];
            sendAsk[10] = numberTmp[0];
            byte[] fileByte = new byte[4];
            fileByte = BitConverter.GetBytes(arrayForRestore.Length);
            // These indexes count from the end: Length-6 .. Length-3 are bytes 11..14, the size
            // field, and the last two bytes are 13, 10. For a 1000-byte file on a little-endian
            // host, bytes 11..14 are 00 00 03 E8.
            sendAsk[sendAsk.Length - 6] = fileByte[3];
            sendAsk[sendAsk.Length - 5] = fileByte[2];
            sendAsk[sendAsk.Length - 4] = fileByte[1];
            sendAsk[sendAsk.Length - 3] = fileByte[0];
            sendAsk[sendAsk.Length - 2] = 13;
            sendAsk[sendAsk.Length - 1] = 10;

            // Reset before the ask so counting for this restore starts from zero.
            RestorCurrentPackNum = 0;
            OnProcess(0);

            DateTime now = DateTime.Now;
            DateTime last = DateTime.Now;
            int SendCounter = 0;
            bool resendAsk = true;
            while (resendAsk)
            {
                resendAsk = false;
                last = DateTime.Now;
                string errMsg = "";
                KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, null, "", "hex", this, false, sendAsk, 3000);
                while (!isRestoreStart)
                {
                    now = DateTime.Now;
                    if (ControlCommonFunction.Compare(now, last) > 2000)
                    {
                        // The check SendCounter > 8 stops after the initial send plus nine
                        // resends, roughly 20 s, leaving isRestoreStart false and the method
                        // returning false.
                        if (SendCounter > 8)
                        {
                            break;
                        }
                        SendCounter = SendCounter + 1;
                        resendAsk = true;
                        break;
                    }
                }
            }
            if (isRestoreStart)
            {
                // Once started, the method only reports progress and waits up to 60000 ms for
                // isRestoreGatewaySuccess.
                OnProcess(BackupMaxSendByteOnce);
                now = DateTime.Now;
                last = DateTime.Now;
                while (!isRestoreGatewaySuccess)
                {
                    now = DateTime.Now;
                    if (ControlCommonFunction.Compare(now, last) > 60000)
                    {
                        break;
                    }
                }
            }
            return isRestoreGatewaySuccess;
        }

        //读取驱动
        public bool ReadDrivers()
        {
            // Driver-list request: the 11-byte header with command bytes 1, 1 and a zero length
            // field, with no payload.
            byte[] backup1552 = new byte[11];
            byte[] tempArrayForOne = CommonFunction.StringToByte("hex");
            backup1552[0] = tempArrayForOne[0];
            backup1552[1] = tempArrayForOne[1];
            backup1552[2] = tempArrayForOne[2];
            backup1552[5] = 1;
            backup1552[6] = 1;
            backup1552[3] = 1;
            backup1552[4] = 1;
            backup1552[7] = 0;
            backup1552[8] = 0;
            backup1552[9] = 0;
            backup1552[10] = 0;
            string errMsg = "";
            // The list and isReadDirverSucceess are reset first so results from a previous read
            // cannot be mistaken for this reply.
            myDriversNameAndCode.Clear();
            isReadDirverSucceess = false;
            DateTime now = DateTime.Now;
            DateTime last = DateTime.Now;
            int ResendCounter = 0;
            bool resendAsk = true;
            while (resendAsk)
            {
                resendAsk = false;
                KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, null, "", "hex", this, false, backup1552, 3000);
                while (!isReadDirverSucceess)
                {
                    now = DateTime.Now;
                    // Each attempt waits BackupMaxSendByteOnce * 200 ms. last is taken before the
                    // first send and reset on each resend. The method returns false on the sixth
                    // timeout (ResendCounter > 4) and true as soon as the flag is set.
                    if (ControlCommonFunction.Compare(now, last) > BackupMaxSendByteOnce * 200)
                    {
                        if (ResendCounter > 4)
                            return false;
                        ResendCounter = ResendCounter + 1;
                        last = DateTime.Now;
                        resendAsk = true;
                        break;
                    }
                }
            }
            return true;
        }

        public bool DriverSetup(string path)
        {
            // Driver install resets all driver flags, loads the package and decrypts it when the
            // path ends in one of the _sec suffixes. It announces the name and size, then waits
            // for start and completion flags set outside this method. While waiting it may see a
            // restart report, during which it reconnects the TCP client.
            isDriverSetupStar = false;
            isDriverSetupSuccess = false;
            isDriverSetupFailed = false;
            isDriverSetupSuccessAndRestart = false;
            isDriverRestartOnProcess = false;
            isGetDriverMCUProcess = false;
            // The file is opened before the try block, so opening errors reach the caller rather
            // than the catch below.
            FileStream fs = new FileStream(path, FileMode.Open, System.IO.FileAccess.Read);
            arrayDriverZipFile = new byte[fs.Length];
            int iBytes = arrayDriverZipFile.Length;
            fs.Read(arrayDriverZipFile, 0, arrayDriverZipFile.Length);
            fs.Flush();
            fs.Close();

            if (path.EndsWith(".zip_sec") || path.EndsWith(".hdlipk_sec") || path.EndsWith(".stipk_sec"))
            {
                // A null result from decryption ends the install with false before anything is
                // sent.
                arrayDriverZipFile = HDLUDP.AesDecryptByte(arrayDriverZipFile, "");
                if (arrayDriverZipFile == null)
                    return false;
            }

            try
            {
                // The announced name is always the base name plus .zip and CR LF, whatever the
                // real extension; for example, a path ending in abc.hdlipk_sec announces
                // "abc.zip\r\n".
                var fileNameTmp = Path.GetFileNameWithoutExtension(path) + ".zip" + '\r' + '\n';
                // When the CsConst flag is set and the upper-cased path contains LINK, a fixed
                // name replaces the file's own.
                if (CsConst.isHoneyWell && path.ToUpper().Contains("LINK"))
                {
                    fileNameTmp = "RENVETO-LINK.zip" + '\r' + '\n';
                }

                byte[] fileNameByte = CommonFunction.StringToByte(fileNameTmp);
                // The frame is the 11-byte header, the encoded name and a 4-byte size. If the name
                // encodes to 9 bytes, the frame is 24 bytes and the length field in bytes 7-10
                // holds 13.
                byte[] sendAsk = new byte[11 + fileNameByte.Length + 4];

                byte[] numberTmp = new byte[4];
                numberTmp = BitConverter.GetBytes(fileNameByte.Length + 4);
                byte[] tempArrayForOne = CommonFunction.StringToByte("hex");
                sendAsk[0] = tempArrayForOne[0];
                sendAsk[1] = tempArrayForOne[1];
                sendAsk[2] = tempArrayForOne[2];
                sendAsk[5] = 1;
                sendAsk[6] = 3;
                sendAsk[3] = 1;
                sendAsk[4] = 1;
                sendAsk[7] = numberTmp[3];
                sendAsk[8] = numberTmp[2];
                sendAsk[9] = numberTmp[1];
                sendAsk[10] = numberTmp[0];


                Array.Copy(fileNameByte, 0, sendAsk, 11, fileNameByte.Length);


                byte[] fileByte = new byte[4];
                fileByte = BitConverter.GetBytes(arrayDriverZipFile.Length);
                // The package size fills the last four bytes, most significant byte first on a
                // little-endian host.
                sendAsk[sendAsk.Length - 4] = fileByte[3];
                sendAsk[sendAsk.Length - 3] = fileByte[2];
                sendAsk[sendAsk.Length - 2] = fileByte[1];
                sendAsk[sendAsk.Length - 1] = fileByte[0];


                OnProcess(0);

                DateTime now = DateTime.Now;
                DateTime last = DateTime.Now;
                DateTime lastSetter = DateTime.Now;
                DateTime lastForTwo = DateTime.Now;
                int ResendCounter = 0;

                bool resendAsk = true;
                while (resendAsk)
                {
                    resendAsk = false;
                    last = DateTime.Now;
                    string errMsg = "";
                    KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, null, "", "hex", this, false, sendAsk, 3000);
                    // Waits for isDriverSetupStar and stops early on isDriverSetupFailed; every
                    // 2000 ms without a start the frame is resent, up to five times.
                    while (!isDriverSetupStar)
                    {
                        if (isDriverSetupFailed)
                        {
                            break;
                        }
                        now = DateTime.Now;
                        if (ControlCommonFunction.Compare(now, last) > 2000)
                        {
                            if (ResendCounter > 4)
                            {
                                break;
                            }
                            ResendCounter = ResendCounter + 1;
                            resendAsk = true;
                            break;
                        }
                    }
                }

                if (isDriverSetupStar)
                {
                    OnProcess(BackupMaxSendByteOnce);

                    now = DateTime.Now;
                    last = DateTime.Now;
                    bool isGetDriverMCUProcessTmp = false;
                    // The completion timeout is 60000 ms, scaled up for packages of two or more
                    // 512000-byte blocks. For example, 1,600,000 bytes gives 1600000 / 512000 = 3,
                    // so 60000 * 4 = 240000 ms, while 1,000,000 bytes gives 1 and keeps 60000.
                    int SetpMaxTimeOut = 60000;
                    if (arrayDriverZipFile.Length / 512000 > 1)
                    {
                        SetpMaxTimeOut = SetpMaxTimeOut * (arrayDriverZipFile.Length / 512000 + 1);
                    }
                    while (!isDriverSetupSuccess)
                    {
                        if (isDriverSetupFailed)
                        {
                            break;
                        }
                        // isGetDriverMCUProcessTmp makes sure lastSetter records only the first
                        // time the restart is seen.
                        if (isDriverRestartOnProcess)
                        {
                            if (!isGetDriverMCUProcessTmp)
                            {
                                isGetDriverMCUProcessTmp = true;
                                lastSetter = DateTime.Now;
                            }
                            // Until isGetDriverMCUProcess is set, each pass closes a connected
                            // client and waits 2 s. If the client is still disconnected it
                            // reconnects to IPAddressForConnectTmp on port 8586, then waits 2 s
                            // more, so each such pass takes about 4 s.
                            if (!isGetDriverMCUProcess)
                            {
                                if (tcpClient != null)
                                {
                                    if (tcpClient.Connected)
                                        JustCloseClient();
                                    Thread.Sleep(2000);
                                    if (!tcpClient.Connected)
                                    {
                                        TcpConnect(IPAddressForConnectTmp, 8586);
                                    }
                                    Thread.Sleep(2000);
                                }
                            }
                            // lastForTwo is refreshed at the end of every pass. Once more than
                            // 180000 ms have passed since the restart was first seen, the install
                            // counts as successful even without a success report.
                            if(ControlCommonFunction.Compare(lastForTwo,lastSetter)> 180000)
                            {
                                isDriverSetupSuccess = true;
                            }
                            
                        }
                        now = DateTime.Now;
                        lastForTwo = DateTime.Now;
                        // On the overall timeout, a restart in progress counts as success;
                        // otherwise the flag stays false.
                        if (ControlCommonFunction.Compare(now, last) > SetpMaxTimeOut)
                        {
                            if(isDriverRestartOnProcess)
                                isDriverSetupSuccess = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are only written to debug output; the method then returns whatever
                // isDriverSetupSuccess holds.
                Debug.WriteLine(e.ToString());
            }
            return isDriverSetupSuccess;
        }

        public bool SaveGateGatewayId()
        {
            // A non-master gateway (master equal to "false") with no homeIdTmp takes the id from
            // its project's master gateway. The id is sent only if it is non-zero and differs from
            // objects.homeId. For example, homeIdTmp 42 with objects.homeId "42" sends nothing and
            // returns true.
            if (objects.master != null && objects.master == "false" && homeIdTmp == 0)
            {
                // The project is found by searching every project's device list for this instance;
                // if no project holds it, nothing is inherited.
                var projecttmp = CsConst.myProjectList.Where(p => p.myDeviceList.Contains(this)).FirstOrDefault();
                if (projecttmp != null)
                {
                    GateWayCommon temgatway = CommonFunction.GetProjectMasterGateway(projecttmp,"");
                    if (temgatway != null && temgatway.homeIdTmp != 0)
                    {
                        homeIdTmp = temgatway.homeIdTmp;
                    }
                }
            }
            if (homeIdTmp != 0 && homeIdTmp.ToString() != objects.homeId)
            {
                GatewayForUpload sendTemp = new GatewayForUpload();
                sendTemp.id = getMessageID();
                sendTemp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                sendTemp.objects.homeId = homeIdTmp.ToString();
                string errMsg = null;
                if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, sendTemp, sendTemp.id, editGatewayRemoteTopic, this, false, null, 3000))
                {
                    // Only after a successful send are objects.homeId updated and localSecret
                    // cleared; a failed send leaves both unchanged and returns false.
                    objects.homeId = homeIdTmp.ToString();
                    localSecret = "";
                    CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                }
                else
                {
                    return false;
                }

            }
            return true;
        }

        public bool ClearGatewayHomeId()
        {

            // Sends home id "0" on the same topic as SaveGateGatewayId, but ignores the send
            // result and leaves objects.homeId unchanged, so it always returns true.
            GatewayForUpload sendTemp = new GatewayForUpload();
            sendTemp.id = getMessageID();
            sendTemp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            sendTemp.objects.homeId = "0";
            string errMsg = null;
            KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, sendTemp, sendTemp.id, editGatewayRemoteTopic, this, false, null, 3000);

            return true;
        }

        /// <summary>
        /// 读逻辑列表
        /// </summary>
        /// <returns></returns>
        public bool ReadLogicList()
        {
            // A bare message with only id and time stamp requests the whole logic list.
            TopicObj read = new TopicObj();
            read.id = getMessageID();
            read.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, read, read.id, getLogicListTopic, this, true, null, 3000))
            {
                // errMsg, as filled by the send call, is handed to Gateway_receiveEvent with the
                // request topic; the read methods below repeat this pattern before pacing.
                Gateway_receiveEvent(this, getLogicListTopic, errMsg, null);

                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读单个逻辑
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public bool ReadSingleLogicbySid(string sid)
        {
            // The request carries a single LogicObject holding only the sid to read.
            logicResponse read = new logicResponse();
            read.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            read.id = getMessageID();
            read.objects = new ObservableCollection<LogicObject>();
            LogicObject t = new LogicObject();
            t.sid = sid;
            read.objects.Add(t);
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, read, read.id, getLogicTopic, this, true, null, 3000))
            {
                Gateway_receiveEvent(this, getLogicTopic, errMsg, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除逻辑
        /// </summary>
        /// <param name="DeleteLogicTmp"></param>
        /// <returns></returns>
        public bool DeleteLogic(List<LogicObject> DeleteLogicTmp)
        {
            // Only sids are sent, using the scene-delete message type on deleteLogicTopic.
            DeleteScene deleteScenes = new DeleteScene();
            deleteScenes.id = getMessageID();
            deleteScenes.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            for (int i = 0; i < DeleteLogicTmp.Count; i++)
            {
                LogicObject sceneObjTmp = DeleteLogicTmp[i];
                DeletesceneObj deleteSid = new DeletesceneObj();
                deleteSid.sid = sceneObjTmp.sid;
                deleteScenes.objects.Add(deleteSid);
            }
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, deleteScenes, deleteScenes.id, deleteLogicTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;

            }
            return true;
        }

        /// <summary>
        /// 增加逻辑
        /// </summary>
        /// <param name="LogicLists"></param>
        /// <returns></returns>
        public bool AddMenberToLogic(List<LogicObject> LogicLists)
        {
            // One request is sent per logic, each with its own message id. Null entries are
            // skipped. The first failed send returns false, and logics sent before it stay sent.
            for (int i = 0; i < LogicLists.Count; i++)
            {
                var uploadTemp = new logicResponseForUpload();
                var LogicObjecTemp = new LogicObjectForUpload();

                uploadTemp.id = getMessageID();
                uploadTemp.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

                if (LogicLists[i] != null)
                {
                    if (LogicLists[i].cycle != null)
                    {
                        LogicObjecTemp.cycle.type = LogicLists[i].cycle.type;
                        LogicObjecTemp.cycle.lunar = LogicLists[i].cycle.lunar;
                        foreach (var cycleValue in LogicLists[i].cycle.value)
                            LogicObjecTemp.cycle.value.Add(cycleValue);
                    }
                    LogicObjecTemp.delay = LogicLists[i].delay;
                    LogicObjecTemp.enable = LogicLists[i].enable;
                    LogicObjecTemp.output_delay = LogicLists[i].output_delay;
                    LogicObjecTemp.relation = LogicLists[i].relation;
                    LogicObjecTemp.sid = LogicLists[i].sid;
                    LogicObjecTemp.name = LogicLists[i].name;
                    foreach (var inputTmp in LogicLists[i].input)
                        LogicObjecTemp.input.Add(inputTmp.Clone());
                    foreach (var outputTmp in LogicLists[i].output)
                        LogicObjecTemp.output.Add(outputTmp.Clone());
                    #region set defaul for logic object
                    // Empty fields get defaults: relation "and", output_delay "0" and cycle type
                    // "once". A null cycle is replaced first so the type check cannot throw.
                    if (LogicObjecTemp.relation == null || LogicObjecTemp.relation == "")
                    {
                        LogicObjecTemp.relation = "and";
                    }
                    if (LogicObjecTemp.output_delay == null || LogicObjecTemp.output_delay == "")
                    {
                        LogicObjecTemp.output_delay = "0";
                    }
                    if(LogicObjecTemp.cycle==null) LogicObjecTemp.cycle = new CycleObj();
                    if (LogicObjecTemp.cycle.type == null || LogicObjecTemp.cycle.type == "")
                    {
                        LogicObjecTemp.cycle.type = "once";
                    }
                    if(LogicObjecTemp.input != null)
                    {
                        // Walks backwards so RemoveAt does not shift entries not yet visited.
                        // Inputs with no conditions are dropped here, and outputs with no status
                        // are dropped below.
                        for(int j = LogicObjecTemp.input.Count - 1;j >= 0;j--)
                        {
                            if (LogicObjecTemp.input[j] == null || LogicObjecTemp.input[j].condition == null || LogicObjecTemp.input[j].condition.Count == 0)
                            {
                                LogicObjecTemp.input.RemoveAt(j);
                            }
                        }
                    }
                    if (LogicObjecTemp.output != null)
                    {
                        for (int j = LogicObjecTemp.output.Count - 1; j >= 0; j--)
                        {
                            if (LogicObjecTemp.output[j] == null || LogicObjecTemp.output[j].status == null || LogicObjecTemp.output[j].status.Count == 0)
                            {
                                LogicObjecTemp.output.RemoveAt(j);
                            }
                        }
                    }

                    LogicObjecTemp.enable = "true";//保护代码 ,保证新建逻辑默认都是开启状态

                    #endregion
                    uploadTemp.objects.Add(LogicObjecTemp);
                    string errMsg = null;
                    if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, uploadTemp, uploadTemp.id, editLogicTopic, this, true, null, 3000))
                    {
                        CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
                    }
                    else
                    {
                        return false;

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 改变逻辑使能状态
        /// </summary>
        /// <param name="LogicLists"></param>
        /// <returns></returns>
        public bool EditLogicEnableFunction(List<LogicObject> LogicLists)
        {
            LogicEnableObject editLogicList = new LogicEnableObject();
            editLogicList.id = getMessageID();
            editLogicList.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            // A null or empty enable is sent as "false"; any other value passes through unchanged.
            // All logics go in one request, followed by a 50 pacing wait.
            for (int i = 0; i < LogicLists.Count; i++)
            {
                var uploadTemp = new LogicEnableObjectForUpload();
                uploadTemp.sid = LogicLists[i].sid;
                if (LogicLists[i].enable == null)
                {
                    uploadTemp.enable = "false";
                }
                else
                {
                    if (LogicLists[i].enable == "")
                        uploadTemp.enable = "false";
                    else
                        uploadTemp.enable = LogicLists[i].enable;
                }
                editLogicList.objects.Add(uploadTemp);
            }

            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, editLogicList, editLogicList.id, editLogicEnableTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(50, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 改变安防区域使能状态
        /// </summary>
        /// <param name="LogicLists"></param>
        /// <returns></returns>
        public bool EditSecurityEnableFunction(List<SecurityObject> LogicLists)
        {
            SecurityEnableObject editLogicList = new SecurityEnableObject();
            editLogicList.id = getMessageID();
            editLogicList.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            // A null or empty status is sent as "enable"; any other value passes through
            // unchanged, in one request for all areas.
            for (int i = 0; i < LogicLists.Count; i++)
            {
                var uploadTemp = new SecurityEnableObjectForUpload();
                uploadTemp.sid = LogicLists[i].sid;
                if (LogicLists[i].status == null)
                {
                    uploadTemp.status = "enable";
                }
                else
                {
                    if (LogicLists[i].status == "")
                        uploadTemp.status = "enable";
                    else
                        uploadTemp.status = LogicLists[i].status;
                }
                editLogicList.objects.Add(uploadTemp);
            }

            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, editLogicList, editLogicList.id, setSecurityStatusTopic, this, true, null, 3000))
            {
                CommonFunction.TimeBetwnNext(50, this);
            }
            else
            {
                return false;

            }
            return true;
        }

        /// <summary>
        /// 安防区域列表读取
        /// </summary>
        /// <returns></returns>
        public bool ReadSecurityList()
        {
            // A bare request for the whole security list; the reply handling follows the same
            // pattern as ReadLogicList.
            SecurityBypassReadStruct read = new SecurityBypassReadStruct();
            read.id = getMessageID();
            read.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, read, read.id, getSecurityListTopic, this, true, null, 3000))
            {
                Gateway_receiveEvent(this, getSecurityListTopic, errMsg, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 安防旁路设置读取
        /// </summary>
        /// <returns></returns>
        public bool ReadSecurityBypassSetting(List<SecurityObject> list)
        {
            SecurityBypassReadStruct read = new SecurityBypassReadStruct();
            read.id = getMessageID();
            read.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            // Only the sids of the given areas are sent; an empty list sends a request with no
            // objects.
            foreach (var t in list)
                read.objects.Add(new SidS() { sid = t.sid });

            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, read, read.id, getSecurityBypassTopic, this, true, null, 3000))
            {
                Gateway_receiveEvent(this, getSecurityBypassTopic, errMsg, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 安防区域单个读
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public bool ReadSingleSecuritybySid(string sid)
        {
            // The single area is requested by wrapping its sid in a SecurityObject inside a
            // securityLists message.
            securityLists read = new securityLists();
            read.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            read.id = getMessageID();
            SecurityObject t = new SecurityObject();
            t.sid = sid;
            read.objects.Add(t);
            string errMsg = null;
            if (KNXUDP.FinalTcpSendArray(ref errMsg, tcpClient, read, read.id, getSecurityTopic, this, true, null, 3000))
            {
                Gateway_receiveEvent(this, getSecurityTopic, errMsg, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }
            return true;
        }

    }


}
