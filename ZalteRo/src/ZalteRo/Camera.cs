/*
 * Reads and writes the login details of third-party cameras and the channel list of third-party
 * NVRs over the device bus. Each transfer goes through CsConst.mySends.AddBufToSndList and then
 * reads the reply from the shared CsConst.myReceiveTmp.myRevBuf. Progress goes to
 * CsConst.calculationWorker when it is busy. ReadDefaultInfo runs only in offline mode: it finds
 * the device's type in the offline data, turns on backup mode and calls DownloadInfosToDevice for
 * every page. UploadInfosToDevice writes the same fields back in the same byte layout, so it needs
 * UserName, Password and cameraLists to be filled first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;

namespace ZalteRo
{
    [Serializable]
    public class Camera : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Offline index of this device; ReadDefaultInfo matches it against intOFFlineDeviceIndex
        /// in CsConst.myOFFlineData.
        /// </summary>
        public int dIndex;
        //设备名称
        public string Devname;
        //用户名称
        public string UserName;
        public string Password;
        /// <summary>
        /// Created on demand by ReadDefaultInfo when it is still null.
        /// </summary>
        public NetworkInformation networkInformation;
        /// <summary>
        /// One entry per NVR channel, holding six strings in this order: channel number, IPv4
        /// address, port, protocol byte, user name, password. DownloadInfosToDevice rebuilds it,
        /// and UploadInfosToDevice sends it back.
        /// </summary>
        public List<string[]> cameraLists;
        /// <summary>
        /// Does something only when CsConst.MyEditMode is 0. The device type stays 0 when no
        /// offline record has this dIndex, and then nothing is read. Setting CsConst.isBackUp
        /// before the download makes DownloadInfosToDevice also fetch the remark. Page 0 asks for
        /// both the camera section and the NVR section.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (networkInformation == null)
                networkInformation = new NetworkInformation();
           
            if (CsConst.MyEditMode == 0) //脱机模式
            {
                //启用备份并且设备不为空时直接还原设备参数
                int showDeviceType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == dIndex)
                    {
                        showDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (showDeviceType != 0)
                {
                    CsConst.isBackUp = true;
                    DownloadInfosToDevice(Devname, showDeviceType, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, dIndex, true, false, false, showDeviceType);
                }          
            }
        }

        /// <summary>
        /// Only slots 0 (camera page) and 1 (NVR page) are set here. A slot is set once its page
        /// has been handled, even when the device type matched neither list and nothing was read.
        /// </summary>
        public bool[] read2UpFlags = new bool[20];
        /// <summary>
        /// DevName must look like "area-device\remark", for example "1-23\Lobby". Without a
        /// backslash the [1] index throws, and a number above 255 makes byte.Parse throw.
        /// intActivePage 0 reads both sections, 1 reads only the camera section and 2 reads only
        /// the NVR section. The method returns false as soon as any send fails, and earlier results
        /// are kept.
        /// </summary>
        public bool DownloadInfosToDevice(string DevName, int wdDeviceType,
            int intActivePage)
        {
            string strRemark = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            //从设备名称中获取区域ID和设备ID
            byte areaID = byte.Parse(DevName.Split('-')[0].ToString());
            byte deviceID = byte.Parse(DevName.Split('-')[1].ToString());

            // 网络模块参数
            byte[] sendBytes = null;
            // In backup mode the device's remark is read first. It is the 20 reply bytes from
            // offset 25, and Devname is rebuilt from it as "area-device\remark".
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(sendBytes, 14, areaID, deviceID, false, true, true, false, DevicestrIP))
                {
                    byte[] remarkBuffer = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        remarkBuffer[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    Devname = areaID.ToString() + "-" + deviceID.ToString() + "\\" + HDLPF.Byte2String(remarkBuffer);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }

            if (intActivePage == 0 || intActivePage == 1)
            {
                //摄像头第三方通道（85-85-0）
                if (CameraNvrDeviceType.cameraThirdPartDeviceTypeJustWithNetwork.Contains(wdDeviceType))
                {
                    // The camera request is three bytes: 15, 0, then 1.
                    byte[] rcvBuf = new byte[3] { 15, 0, 1 };
                    if (CsConst.mySends.AddBufToSndList(rcvBuf, 58468, areaID, deviceID,
                        false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        // The user name comes from 16 bytes at offset 30. The same 32-byte buffer
                        // is then fully overwritten with the 32-byte password at offset 46, so no
                        // user-name bytes are left in it.
                        byte[] rcvTmp = new byte[32];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 30, rcvTmp, 0, 16);
                        UserName = HDLPF.Byte2String(rcvTmp);

                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 46, rcvTmp, 0, 32);
                        Password = HDLPF.Byte2String(rcvTmp);

                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(1);
                }
                read2UpFlags[0] = true;
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                //NVR第三方通道（15-85-2）
                if (CameraNvrDeviceType.nvrThridPartDeviceType.Contains(wdDeviceType))
                {
                    byte nvrCount = 0;
                    byte[] rcvBuf = new byte[2];
                    // The first NVR request returns the channel count in reply byte 49. If the
                    // count is 0, the loop below is skipped and cameraLists ends up empty.
                    if (CsConst.mySends.AddBufToSndList(rcvBuf, 58696, areaID,
                        deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        nvrCount = CsConst.myReceiveTmp.myRevBuf[49];
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);
                    rcvBuf = new byte[3];
                    cameraLists = new List<string[]>();
                    // Channels are numbered from 1. Each channel is asked for with the request 15,
                    // 1, channel.
                    for (byte i = 1; i <= nvrCount; i++)
                    {
                        string[] names = new string[6] { i.ToString(), "0.0.0.0", "0", "1", "", "" };
                        rcvBuf = new byte[3] { 15, 1, i };
                        if (CsConst.mySends.AddBufToSndList(rcvBuf, 58468, areaID, deviceID, false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                        {
                            string ipaddress = string.Format("{0}.{1}.{2}.{3}", CsConst.myReceiveTmp.myRevBuf[31], CsConst.myReceiveTmp.myRevBuf[32],
                                CsConst.myReceiveTmp.myRevBuf[33], CsConst.myReceiveTmp.myRevBuf[34]);
                            // The port is big-endian: reply bytes 31 and 144 give 31*256+144 =
                            // 8080.
                            int port = CsConst.myReceiveTmp.myRevBuf[35] * 256 + CsConst.myReceiveTmp.myRevBuf[36];
                            byte proModel = CsConst.myReceiveTmp.myRevBuf[37];
                            byte[] rcvTmp = new byte[16];
                            // User name and password are 16 bytes each, at offsets 38 and 54.
                            // rcvTmp is exactly 16 bytes, so each copy replaces it completely.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 38, rcvTmp, 0, 16);
                            string userName = HDLPF.Byte2String(rcvTmp);
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 54, rcvTmp, 0, 16);
                            string password = HDLPF.Byte2String(rcvTmp);
                            names[0] = i.ToString();
                            names[1] = ipaddress;
                            names[2] = port.ToString();
                            names[3] = proModel.ToString();
                            names[4] = userName;
                            names[5] = password;
                            cameraLists.Add(names);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * i / nvrCount + 2);
                    }
                }
                read2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Takes the same name format and page numbers as DownloadInfosToDevice. In restore mode
        /// the remark part of DevName is written back first. It returns false on the first failed
        /// send.
        /// </summary>
        public bool UploadInfosToDevice(string DevName, int DeviceType,int intActivePage)
        {
            string strRemark = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            //从设备名称中获取区域ID和设备ID
            byte areaID = byte.Parse(DevName.Split('-')[0].ToString());
            byte deviceID = byte.Parse(DevName.Split('-')[1].ToString());
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(areaID, deviceID, strRemark, DeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                //摄像头第三方通道（85-85-0）
                if (CameraNvrDeviceType.cameraThirdPartDeviceTypeJustWithNetwork.Contains(DeviceType))
                {
                    // The 53-byte camera write begins with the header 15, 0, 1, 1, 7. The user
                    // name goes at offset 5 and the password at offset 21, each cut to 16 bytes.
                    // Bytes the strings do not fill stay zero.
                    byte[] rcvBuf = new byte[53];
                    byte[] buffer = new byte[5] { 15, 0, 1, 1, 7 };
                    buffer.CopyTo(rcvBuf, 0);
                    byte[] Bytes = HDLUDP.StringToByte(UserName);
                    if (Bytes.Length > 16)
                    {
                        Array.Copy(Bytes, 0, rcvBuf, 5, 16);
                    }
                    else
                    {
                        Array.Copy(Bytes, 0, rcvBuf, 5, Bytes.Length);
                    }
                    Bytes = HDLUDP.StringToByte(Password);
                    if (Bytes.Length > 16)
                    {
                        Array.Copy(Bytes, 0, rcvBuf, 21, 16);
                    }
                    else
                    {
                        Array.Copy(Bytes, 0, rcvBuf, 21, Bytes.Length);
                    }

                    // Camera writes and NVR writes both use command 58470. The wait after each
                    // write is 50 ms, where reads wait 20.
                    if (CsConst.mySends.AddBufToSndList(rcvBuf, 58470, areaID, deviceID,
                        false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);
                }
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                //NVR第三方通道（85-85-2）
                if (CameraNvrDeviceType.nvrThridPartDeviceType.Contains(DeviceType))
                {
                    // Only the 60-byte buffer is used; the 2-byte one is replaced at once. Its
                    // header is 15, 1, channel, 1, 6. Only the channel byte changes from one entry
                    // to the next.
                    byte[] rcvBuf = new byte[2];
                    //写入视频接口IP地址和端口
                    rcvBuf = new byte[60];

                    rcvBuf[0] = 15;
                    rcvBuf[1] = 1;
                    rcvBuf[3] = 1;
                    rcvBuf[4] = 6;
                    // cameraLists must already be filled, for example by DownloadInfosToDevice.
                    // The loop sends one write per entry, and the channel number is the entry's
                    // position plus 1.
                    for (byte i = 0; i < cameraLists.Count; i++)
                    {
                        rcvBuf[2] = (byte)(i + 1);
                        // The address must be four dotted decimal parts from 0 to 255; otherwise
                        // Convert.ToByte throws.
                        string[] IPAddress = cameraLists[i][1].ToString().Split('.').ToArray();
                        rcvBuf[5] = Convert.ToByte(IPAddress[0]);
                        rcvBuf[6] = Convert.ToByte(IPAddress[1]);
                        rcvBuf[7] = Convert.ToByte(IPAddress[2]);
                        rcvBuf[8] = Convert.ToByte(IPAddress[3]);

                        // The port is stored big-endian: 8080 becomes 31 and 144.
                        rcvBuf[9] = Convert.ToByte(Convert.ToInt32(cameraLists[i][2].ToString()) / 256);
                        rcvBuf[10] = Convert.ToByte(Convert.ToInt32(cameraLists[i][2].ToString()) % 256);
                        rcvBuf[11] = Convert.ToByte(cameraLists[i][3].ToString());

                        // Clears the user-name and password area (offsets 12 to 43) so that a
                        // shorter string does not leave bytes from the previous entry in the
                        // reused buffer.
                        Array.Clear(rcvBuf, 12, 32);
                        byte[] Bytes = HDLUDP.StringToByte(cameraLists[i][4].ToString());
                        // An empty string leaves its 16-byte area zero. A longer string is cut to
                        // 16 bytes, so user name and password each fit the fixed width.
                        if (Bytes.Length != 0)
                        {
                            if (Bytes.Length > 16)
                            {
                                Array.Copy(Bytes, 0, rcvBuf, 12, 16);
                            }
                            else
                            {
                                Array.Copy(Bytes, 0, rcvBuf, 12, Bytes.Length);
                            }
                        }
                        Bytes = HDLUDP.StringToByte(cameraLists[i][5].ToString());
                        if (Bytes.Length != 0)
                        {
                            if (Bytes.Length > 16)
                            {
                                Array.Copy(Bytes, 0, rcvBuf, 28, 16);
                            }
                            else
                            {
                                Array.Copy(Bytes, 0, rcvBuf, 28, Bytes.Length);
                            }
                        }
                        if (CsConst.mySends.AddBufToSndList(rcvBuf, 58470, areaID, deviceID,
                          false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                            return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * i / cameraLists.Count + 2);
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }

    /// <summary>
    /// Device-type lists used to choose which sections are read and written. Types 9000 to 9003 are
    /// handled as cameras and 9020 as an NVR. cameraThirdPartDeviceType holds both groups. The byte
    /// constants have the same values as the first two payload bytes sent: 15, then 0 for a camera
    /// or 1 for an NVR.
    /// </summary>
    public static class CameraNvrDeviceType
    {
        public const byte cameraNvrBigType = 15;

        public const byte cameraSmallType = 0;
        public const byte nvrSmallType = 1;        

        public static readonly int[] cameraThirdPartDeviceType = new int[] { 9000, 9001, 9002,9003, 9020 };

        public static readonly int[] cameraThirdPartDeviceTypeJustWithNetwork = new int[] { 9000, 9001, 9002,9003 };
        public static readonly int[] nvrThridPartDeviceType = new int[] { 9020 };
    }
}
