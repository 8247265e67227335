/*
 * Uploads a JSON file's text to a gateway device through the shared send list, and defines classes
 * that describe a named device list with each device's services. UploadFile queues a start message
 * carrying the file's byte length and target path, then loops answering chunk requests that show
 * up on a shared queue in CsConst, each with the asked-for slice of the file. The loop depends on
 * CsConst state shared with other code: the finish flag ends it, the stop flag aborts it, and a
 * one-minute limit applies while no request is waiting. A static class holds a one-entry array of
 * device type numbers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace ZalteRo
{
    public class Hilink:RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// UploadFile replaces this value before building the path, so the starting value is never
        /// the one sent.
        /// </summary>
        private string sPath = "/mnt/unix/config";
        public Hilink()
        {
            // Starts with an empty list, so HilinkJsons is not null after construction unless it
            // is set to null later.
            this.HilinkJsons = new List<HilinkJson>();
        }

        /// <summary>
        /// Root of the device-list data: one Devices entry holding a name and its list of device
        /// items.
        /// </summary>
        public class HilinkJson
        {
            public Devices devices { get; set; }
        }

        public class Devices
        {
            public string name { get; set; }
            public List<DeviceItem> objects { get; set; }
        }

        public class DeviceItem
        {
            public string name { get; set; }
            public string type { get; set; }
            public int subnet { get; set; }

            public int devid { get; set; }

            public string mac { get; set; }

            public string remote_address { get; set; }
            public List<DeviceServiceItem> deviceService { get; set; }

        }

        public class DeviceServiceItem
        {
            public string dev_service_type { get; set; }
            public int major_category { get; set; }

            public int minor_category { get; set; }

            public int channelNumbers { get; set; }
        }


        public List<HilinkJson> HilinkJsons { get; set; }

        public int DIndex { get; set; }
        public string DeviceName { get; set; }

        public int DeviceType { get; set; }
        /// <summary>
        /// Returns true without sending anything when the name does not end with ".json". Returns
        /// false on send failure, stop, timeout or any exception.
        /// </summary>
        public bool UploadFile(byte bytSubnetID, byte bytDeviceID, string sFileName, string sFileInfo)
        {
            bool bRes = true;

            try
            {
                if (sFileName.EndsWith(".json"))
                {
                    // Encoding.Default depends on the runtime, and the length sent is this byte
                    // count, not the string's character count.
                    var bytFileContent = System.Text.Encoding.Default.GetBytes(sFileInfo);
                    int nFileLength = bytFileContent.Length;
                    byte[] bytMsg = null;
                    string fileName = "";
                    sPath = "/mnt/hilink/config";
                    fileName = sPath + "/" + sFileName;

                    // Start message layout: byte 0 is 0x00, bytes 1 to 4 hold the length, and the
                    // path bytes start at 5.
                    bytMsg = new byte[5 + fileName.Length + 1];
                    bytMsg[0] = 0x00;

                    // Big-endian length, for example 300 bytes gives 00 00 01 2C.
                    bytMsg[1] = Convert.ToByte((nFileLength & 0xff000000) >> 24);
                    bytMsg[2] = Convert.ToByte((((long)nFileLength) & 0x00ff0000) >> 16);
                    bytMsg[3] = Convert.ToByte((((long)nFileLength) & 0x0000ff00) >> 8);
                    bytMsg[4] = Convert.ToByte((((long)nFileLength) & 0x000000ff));

                    byte[] bytFileName = HDLUDP.StringToByte(fileName);
                    Array.Copy(bytFileName, 0, bytMsg, 5, bytFileName.Length);
                    // Resets the shared finish flag, stop flag and chunk queue so that state from
                    // an earlier upload cannot end or feed this one.
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bytMsg[0];
                    CsConst.isUploadFileFinishForAdvGateway = false;
                    CsConst.myUploadFileForAdvGateway = new Queue<byte[]>();
                    CsConst.isStopDealImageBackground = false;
                    bool ord = false;
                    DateTime t1 = DateTime.Now;
                    DateTime t2 = DateTime.Now;
                    if (CsConst.mySends.AddBufToSndList(bytMsg, 44718, bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                    {
                        CsConst.CurrentUploadFiLeSubnetIDForAdvGateway = bytSubnetID;
                        CsConst.CurrentUploadFiLeDeviceIDForAdvGateway = bytDeviceID;

                        t1 = DateTime.Now;
                        // Exits only when the finish flag is set, the stop flag aborts, or the
                        // timeout returns.
                        while (!CsConst.isUploadFileFinishForAdvGateway)
                        {
                            if (CsConst.isStopDealImageBackground)
                            {
                                bRes = false;
                                break;
                            }
                            if (!ord)
                            {
                                if (CsConst.myUploadFileForAdvGateway.Count > 0)
                                {
                                    ord = true;
                                    byte[] bytData = CsConst.myUploadFileForAdvGateway.Dequeue();
                                    // Each request holds a 4-byte big-endian position followed by
                                    // a 2-byte big-endian length, for example 01 F4 gives a length
                                    // of 500.
                                    int length1 = (bytData[4] * 256) + bytData[5];
                                    // Reply layout: 0x01, the four position bytes copied back, two
                                    // length bytes, then the data.
                                    bytMsg = new byte[length1 + 1 + 4 + 2];
                                    long nPos1 = (Convert.ToInt64(bytData[0]) << 24) + (bytData[1] << 16) + (bytData[2] << 8) + bytData[3];
                                    bytMsg[0] = 0x01;
                                    Array.Copy(bytData, 0, bytMsg, 1, 4);
                                    // When the request runs past the end, only the remaining bytes
                                    // are copied. For example, with a 1000-byte file, position 900
                                    // and length 200, 100 bytes are copied, and the last 100 data
                                    // bytes stay zero while the length field still says 200.
                                    if ((length1 + nPos1) > bytFileContent.Length)
                                    {
                                        bytMsg[5] = Convert.ToByte(length1 / 256);
                                        bytMsg[6] = Convert.ToByte(length1 % 256);
                                        Array.Copy(bytFileContent, nPos1,
                                            bytMsg, 1 + 4 + 2, bytFileContent.Length - nPos1);
                                    }
                                    else
                                    {
                                        bytMsg[5] = Convert.ToByte(length1 / 256);
                                        bytMsg[6] = Convert.ToByte(length1 % 256);
                                        Array.Copy(bytFileContent, nPos1,
                                           bytMsg, 1 + 4 + 2, length1);
                                    }
                                    CsConst.mySends.AddBufToSndList(bytMsg, 44718, bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP);
                                    ord = false;
                                }
                                else
                                {
                                    t2 = DateTime.Now;
                                    // t1 is set only once, when the start message was queued, so
                                    // the one-minute limit counts from the start of the upload,
                                    // not from the last chunk.
                                    if (RENVETOSysPF.Compare2(t2, t1) > 60 * 1000)
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    // Reports progress value 22 only if a background worker is running.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(22);
                }
            }
            catch (Exception e)
            {
                // On an exception, IsCheckParam1 is left as it was and the method returns false.
                System.Diagnostics.Debug.WriteLine(e.ToString());
                bRes = false;
            }

            return bRes;

        }


    }

    public static class HilinkDeviceTypeList
    {
        public static readonly int[] RENVETOHilinkDeviceTypeList = new[]
        {
           61423
        };
    }
}
