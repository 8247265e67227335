/*
 * Reads and writes a device's work mode and four-byte IP address. DownLoadInformationFrmDevice
 * sends command 0xE508 and fills the fields from the reply. UploaDeviceFromBufferToDevice packs
 * those same fields into a 0xE506 payload, so sIpAddresses must be set first, by a download or
 * otherwise. Both methods parse the same device name format and point CsConst.myDestIP at strip
 * only for the send, restoring it on every path. When the shared worker is busy, both report full
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ZalteRo
{
    [Serializable]
    public class AndriodSDK : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;
        public string DeviceName;
        public byte bWorkMode;
        public byte[] sIpAddresses;

        /// <summary>
        /// Twenty read flags; this class only sets index 0, after a successful download.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        public bool UploaDeviceFromBufferToDevice(string DevName, string strip)
        {

            // DevName has the form "subnet-device\subtype": "1-25\Hub" gives subtype "Hub", subnet
            // 1 and device 25. A name without a backslash or dash, or a part that is not a number
            // from 0 to 255, throws here or below.
            string SubTypeName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            byte bSubnetId = Byte.Parse(DevName.Split('-')[0].ToString());
            byte bDeviceId = Byte.Parse(DevName.Split('-')[1].ToString());

            byte[] MyName = new Byte[20];
            byte[] IotSysStrBytes = HDLUDP.StringToByte(SubTypeName);
            byte[] bBuf = new byte[6];

            // Payload layout: byte 0 is 0x01, byte 1 is the work mode and bytes 2–5 are the IP
            // address.
            bBuf[0] = 0x01;
            bBuf[1] = bWorkMode;
            sIpAddresses.CopyTo(bBuf, 2);

            string MyDestIP = CsConst.myDestIP;
            CsConst.myDestIP = strip;
            if (CsConst.mySends.AddBufToSndList(bBuf, 0xE506, bSubnetId, bDeviceId, false, false, true, false, DevicestrIP) == false)
            {
                CsConst.myDestIP = MyDestIP;
                return false;
            }
            CsConst.myDestIP = MyDestIP;
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(100, null);
                }
            }
            // Returns true once the send succeeds.
            return true;
        }

        public bool DownLoadInformationFrmDevice(string DevName, string strip)
        {
            string SubTypeName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();


            byte bSubnetId = Byte.Parse(DevName.Split('-')[0].ToString());
            byte bDeviceId = Byte.Parse(DevName.Split('-')[1].ToString());


            byte[] MyName = new Byte[20];
            byte[] IotSysStrBytes = HDLUDP.StringToByte(SubTypeName);
            Array.Copy(IotSysStrBytes, 0, MyName, 0, IotSysStrBytes.Length);

            // Starts the address as zeros so the copy from the reply has a four-byte target.
            sIpAddresses = new byte[4] { 0, 0, 0, 0 };

            string MyDestIP = CsConst.myDestIP;
            CsConst.myDestIP = strip;
            if (CsConst.mySends.AddBufToSndList(null, 0xE508, bSubnetId, bDeviceId, false, true, true, false, DevicestrIP))
            {                
                // In the reply buffer, the work mode is at offset 26 and the four address bytes
                // are at offsets 27–30.
                bWorkMode = CsConst.myReceiveTmp.myRevBuf[26];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, sIpAddresses, 0, 4);
            }
            else
            {
                CsConst.myDestIP = MyDestIP;
                return false;
            }


            CsConst.myDestIP = MyDestIP;
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(100, null);
                }
            }

            // This flag is set only after a successful read.
            MyRead2UpFlags[0] = true;
            return true;
        }
    }
}
