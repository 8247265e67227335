/*
 * Downloads JSON configuration files from an infrared gateway and keeps the parsed list of uuid
 * and ip pairs in uuidlist. ReadIRuuidAndIpFromGW takes the subnet and device numbers from the
 * gateway's DeviceName and reads its IP address. It then requests a listing of the infrared
 * folder, and for each listed file asks for its size, fetches it in 1024-byte chunks, sends a
 * completion command and deserializes the text. Every request goes through
 * CsConst.mySends.AddBufToSndList. When that returns true, the reply is read at once from the
 * shared buffer CsConst.myReceiveTmp.myRevBuf, before the next send. The nested classes are the
 * shapes the serializer fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;

namespace ZalteRo
{
    public class JsonManage
    {
        /// <summary>
        /// เก็บค่า SubID
        /// </summary>
        public Byte bytSubID { get; set; }
        /// <summary>
        /// เก็บค่า DeviceID
        /// </summary>
        public Byte bytDevID { get; set; }
        /// <summary>
        /// เก็บค่า IP Address
        /// </summary>
        public string DevicestrIP { get; set; }
        /// <summary>
        /// เก็บค่าที่อ่านมาจาก MZ-WIFIDMU
        /// </summary>
        public Uuid uuidlist { get; set; }
        public GCLogin gcLogin { get; set; }
        /// <summary>
        /// เก็บค่าชื่อฟังก์ชันรีโมท
        /// </summary>
        public List<string> sIRCodeList { get; set; }
        public string IRdeviceType { get; set; } // เก็บค่าว่าจะส่งไปที่ iTach หรือ MZ-WIFIDMU
        /// <summary>
        /// Root folder on the gateway: it is listed first, and each file is then addressed as this
        /// path plus "/" plus the listed name.
        /// </summary>
        private string sIrPath = "/infrared";
        /// <summary>
        /// Creates empty objects and lists so that uuidlist, gcLogin and sIRCodeList are never null
        /// on a new instance, even if no read succeeds.
        /// </summary>
        public JsonManage()
        {
            DevicestrIP = "";
            uuidlist = new Uuid();
            gcLogin = new GCLogin();
            sIRCodeList = new List<string>();
        }
        /// <summary>
        /// ฟังก์ชันอ่านค่า UUID และ IP Address จาก RENVETO WiFi DMU
        /// </summary>
        /// <returns></returns>
        public bool ReadIRuuidAndIpFromGW(AdvanceGateway oAdvanceGateway)
        {
            byte[] bytSendData = null;
            byte bytSubnetID = 0;
            byte bytDevID = 0;
            int iBufIndex = 0;

            /// <summary>
            /// ดึงค่าจาก DeviceName มาแยกเป็น SubnetID และ DeviceID
            /// </summary>
            string[] array = oAdvanceGateway.DeviceName.Split(new char[] { '\\' });
            // For example, DeviceName "1-23\Kitchen" gives "1-23", then subnet 1 and device 23.
            // This parsing runs outside the try, so a name without '-' or with non-numeric parts
            // throws to the caller instead of returning false.
            string[] array3 = array[0].Trim().Split(new char[] { '-' });
            bytSubnetID = byte.Parse(array3[0].ToString());
            bytDevID = byte.Parse(array3[1].ToString());
            DevicestrIP = oAdvanceGateway.DevicestrIP;

            try
            {
                //ส่งค่าเพื่อตรวจสอบว่าอ่านไฟล์เปิดได้หรือไม่
                int iRep = 0;
                string SendData = "";
                SendData = sIrPath;
                // Layout: byte 0 is the command, bytes 1 to 4 are header fields, and the path
                // starts at byte 5. The extra final byte stays zero and ends the path.
                bytSendData = new byte[5 + SendData.Length + 1];
                bytSendData[0] = 0x06;
                byte[] bytZonebyt = HDLUDP.StringToByte(SendData);
                Array.Copy(bytZonebyt, 0, bytSendData, 5, bytZonebyt.Length);

                if (CsConst.mySends.AddBufToSndList(bytSendData, 44718,  (byte)(bytSubnetID & 0xFF), (byte)(bytDevID & 0xFF), true, true, true, false, DevicestrIP))
                {
                    // The reply count is big-endian in bytes 30 and 31, so bytes 0x00 and 0x03
                    // give 3. Zero means the listing cannot be read, and the download steps are
                    // then skipped.
                    iRep = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];  //ถ้า Reply=0 ไม่สามารถอ่านไฟล์ UUID ได้
                    if (iRep > 0)
                    {
                        // สำหรับลำดับ packet
                        int iPacket = 0;

                        // Same listing request again, now with packet number 1 written big-endian
                        // into bytes 1 and 2.
                        bytSendData = new byte[5 + SendData.Length + 1];
                        bytSendData[0] = 0x06;
                        bytSendData[1] = Convert.ToByte((1 + iPacket) / 256);
                        bytSendData[2] = Convert.ToByte((1 + iPacket) % 256);
                        bytZonebyt = HDLUDP.StringToByte(SendData);
                        Array.Copy(bytZonebyt, 0, bytSendData, 5, bytZonebyt.Length);
                        
                        
                        if (CsConst.mySends.AddBufToSndList(bytSendData, 44718,  (byte)(bytSubnetID & 0xFF), (byte)(bytDevID & 0xFF), true, true, true, false, DevicestrIP))
                        {

                            /// <summary>
                            /// ตอบ Packet สุดท้าย
                            /// </summary>
                            int iReplySize = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                            // The size in bytes 25 and 26 includes an echo of the request, so the
                            // request length is subtracted, and the text starts right after that
                            // echo. With "/infrared" (9 characters) the request is 15 bytes long,
                            // so the text starts at index 42.
                            iReplySize -= bytSendData.Length;//Read Cmd
                            iBufIndex = 27 + bytSendData.Length;
                            // Rejects a size that would read past the receive buffer before
                            // anything is copied.
                            if (iReplySize < 0 || iBufIndex + iReplySize > CsConst.myReceiveTmp.myRevBuf.Length)
                            {
                                return false;
                            }
                            byte[] newReply = new byte[iReplySize];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, iBufIndex, newReply, 0, newReply.Length);
                            string lastPacket = HDLPF.Byte2String(newReply);

                            // The listing is newline-separated, so each piece is used as a file
                            // name.
                            string[] fileNames = lastPacket.Split(new char[] { '\n' });
                            
                            /// <summary>
                            /// 4. ส่ง Packet ให้บอร์ด รอตอบ
                            /// </summary>
                            HDLUDP.TimeBetwnNext(20);
                            for (int i = 0; i < fileNames.Length; i++)
                            {
                                /// <summary>
                                /// 4.2 getfilesize // รอตอบ
                                /// </summary>
                                SendData = "";
                                byte[] allbyfile = null;
                                SendData = sIrPath + "/" + fileNames[i];
                                bytSendData = new byte[5 + SendData.Length + 1];
                                // Size request for one file, using the same layout as the listing
                                // request.
                                bytSendData[0] = 0x03;
                                bytZonebyt = HDLUDP.StringToByte(SendData);
                                Array.Copy(bytZonebyt, 0, bytSendData, 5, bytZonebyt.Length);

                                // If this send fails, the loop just moves on to the next file name
                                // and does not return false.
                                if (CsConst.mySends.AddBufToSndList(bytSendData, 44718, (byte)(bytSubnetID & 0xFF), (byte)(bytDevID & 0xFF), true, true, true, false, DevicestrIP))
                                {
                                    /// <summary>
                                    /// 4.2 downloadfile
                                    /// </summary>
                                    int MAX_PACKET_SIZE = 1024;
                                    // The file size is a big-endian 32-bit value in bytes 28 to
                                    // 31. The first byte is widened to long so the shift by 24
                                    // cannot go negative.
                                    long file_size = (Convert.ToInt64(CsConst.myReceiveTmp.myRevBuf[28]) << 24) + (CsConst.myReceiveTmp.myRevBuf[29] << 16) + (CsConst.myReceiveTmp.myRevBuf[30] << 8) + CsConst.myReceiveTmp.myRevBuf[31];
                                    MemoryStream fileData = new MemoryStream();
                                    // Rounds the chunk count up: 2500 bytes give 2 full chunks
                                    // plus 1, so 3 requests. A size of 0 gives no requests, and
                                    // uuidlist is left as it was.
                                    long num_loop = file_size / MAX_PACKET_SIZE;
                                    if (file_size % MAX_PACKET_SIZE != 0) num_loop++;
                                    int tmp;
                                    for (tmp = 0; tmp < num_loop; tmp++)
                                    {
                                        long packetSize = MAX_PACKET_SIZE;
                                        // Only the final chunk may be shorter. For 2500 bytes it
                                        // is 2500 % 1024 = 452.
                                        if (tmp == num_loop - 1 && file_size % MAX_PACKET_SIZE != 0) packetSize = file_size % MAX_PACKET_SIZE;

                                        // Chunk request: command byte, then the 4-byte big-endian
                                        // file offset, then the 2-byte length. For chunk 2 of 2500
                                        // bytes, the offset 2048 gives 00 00 08 00 and the length
                                        // 452 gives 01 C4.
                                        bytSendData = new byte[7];
                                        bytSendData[0] = 0x04;
                                        bytSendData[1] = Convert.ToByte((tmp * MAX_PACKET_SIZE & 0xFF000000) >> 24);
                                        bytSendData[2] = Convert.ToByte((tmp * MAX_PACKET_SIZE & 0x00FF0000) >> 16);
                                        bytSendData[3] = Convert.ToByte((tmp * MAX_PACKET_SIZE & 0x0000FF00) >> 8);
                                        bytSendData[4] = Convert.ToByte((tmp * MAX_PACKET_SIZE & 0x000000FF));
                                        bytSendData[5] = Convert.ToByte((packetSize & 0x0000FF00) >> 8);
                                        bytSendData[6] = Convert.ToByte((packetSize & 0x000000FF));

                                        if (CsConst.mySends.AddBufToSndList(bytSendData, 44718, (byte)(bytSubnetID & 0xFF), (byte)(bytDevID & 0xFF), true, true, true, false, DevicestrIP))
                                        {
                                            /// <summary>
                                            /// ตอบ Packet ข้อมูลไฟล์
                                            /// </summary>
                                            int subAllReceiveSize = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                                            // Here the echoed request is always 7 bytes, so the
                                            // data begins at 27 + 7 = 34.
                                            int chunkSize = subAllReceiveSize - 7;
                                            // A chunk longer than requested, or one running past
                                            // the buffer, ends the whole read with false.
                                            if (chunkSize < 0 || chunkSize > packetSize || 34 + chunkSize > CsConst.myReceiveTmp.myRevBuf.Length)
                                            {
                                                return false;
                                            }
                                            // Each chunk is written at its own file offset, so the
                                            // stream position matches the offset sent in the
                                            // request.
                                            fileData.Position = (long)tmp * MAX_PACKET_SIZE;
                                            fileData.Write(CsConst.myReceiveTmp.myRevBuf, 34, chunkSize);

                                            HDLUDP.TimeBetwnNext(20);

                                            // Completion and parsing run only after the last chunk
                                            // has been stored.
                                            if (tmp == num_loop - 1)
                                            {

                                                /// <summary>
                                                /// 4.5 downloadcomplete
                                                /// สำหรับตอบ download complete
                                                /// </summary>
                                                bytSendData = new byte[1];
                                                bytSendData[0] = 0x05;
                                                // Sent with a different flag set from the other
                                                // requests. Its result only decides whether to
                                                // pause, and it never fails the read.
                                                if (CsConst.mySends.AddBufToSndList(bytSendData, 44718, (byte)(bytSubnetID & 0xFF), (byte)(bytDevID & 0xFF), true, false, false, false, DevicestrIP))
                                                {
                                                    HDLUDP.TimeBetwnNext(20);
                                                }

                                                allbyfile = fileData.ToArray();
                                                // The file is decoded as UTF-8 and parsed as a
                                                // whole. Each fully downloaded file replaces
                                                // uuidlist, so the last listed file decides the
                                                // final value.
                                                string result = System.Text.Encoding.UTF8.GetString(allbyfile);

                                                var serializer = new JavaScriptSerializer();
                                                uuidlist = new Uuid();
                                                uuidlist = serializer.Deserialize<Uuid>(result);
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }

                            }

                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception inside the transfer, including a parse failure, is logged, clears
                // the two CsConst flags and returns false.
                System.Diagnostics.Debug.WriteLine(e.ToString());
                CsConst.IsCheckParam3 = false;
                CsConst.IsCheckParam4 = false;
                return false;
            }

            // Also reached when the listing count is zero, or when a file's size request fails for
            // every file.
            return true;
        }



        // สำหรับเก็บค่าที่อ่านมาจากไฟล์ JSON
        public class Uuid
        {
            /// <summary>
            /// JSON property name that the serializer maps onto this list. It stays null if the
            /// JSON lacks that key.
            /// </summary>
            public List<UuidIP> itachs_config { get; set; }
        }

        /// <summary>
        /// One configuration entry, holding the uuid string and its IP address text as read from
        /// the file.
        /// </summary>
        public class UuidIP
        {

            public string uuid { get; set; }

            public string ip { get; set; }
        }


        /// <summary>
        /// Status, message and account details, with only public get/set properties. The
        /// constructor sets gcLogin to an empty instance whose fields are null.
        /// </summary>
        public class GCLogin
        {
            public string id { get; set; }
            public string Status { get; set; }
            public string Message { get; set; }
            public GCLoginAccount Account { get; set; }
        }

        /// <summary>
        /// Account fields, all strings except the int CodesRequestedToday, which defaults to 0 when
        /// unset.
        /// </summary>
        public class GCLoginAccount
        {
            public string id { get; set; }
            public string ApiKey { get; set; }
            public string Email { get; set; }
            public string Password { get; set; }
            public string NewPassword { get; set; }
            public string IsLoggedIn { get; set; }
            public int CodesRequestedToday { get; set; }
            public string AccountType { get; set; }
            public string Name { get; set; }
            public string Company { get; set; }
            public List<LinksItem> Links { get; set; }
        }

        /// <summary>
        /// One entry of the Links list, holding its id, Rel and Href text.
        /// </summary>
        public class LinksItem
        {
            public string id { get; set; }
            public string Rel { get; set; }
            public string Href { get; set; }
        }

        //ตรวจสอบอุปกรณ์ควบคุม I.R.
        [Serializable]
        public enum IRFunction
        {
            /// <summary>
            /// With no explicit values, the members number 0 to 5 in declaration order, so
            /// projector is 0 and AIR is 5.
            /// </summary>
            projector,
            fan,
            STB,
            DVD,
            TV,
            AIR,
        }
    }
}
