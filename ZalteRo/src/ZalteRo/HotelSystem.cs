/*
 * Keeps a shared in-memory history of rooms the user has entered and stores it as XML in
 * ini/HotelHistory.dat under the application start folder. Each entry holds the room name and
 * type, credentials, device address and port, an optional server address and port, and the
 * last-entry time. ReadRoomListFromDAT loads the shared list roomEverEntry from that file,
 * AddRoomInformationToClass and the delete methods change it, and SaveRoomListToDAT writes it
 * back. DisplayRoomListToForm filters the list into a ListView through AddRoomInformationToList.
 * Every method catches all exceptions and returns without reporting them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    public class HotelSystem
    {
        /// <summary>
        /// One history entry. Its public fields are what XmlSerializer writes as elements. The
        /// layout and marshalling attributes affect only conversion to unmanaged memory; XML
        /// serialization does not use them.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class RoomListInHistory
        {
            public int iDindex;
            public string sRoomType;

            /// <summary>
            /// When marshalled, the name goes into a fixed buffer of 30 characters that includes
            /// the terminator. In managed code and in the XML it keeps its full length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string sRoomName;
            public string sUserName;
            public string sPassword;
            public string sIp;
            public int iPort;
            /// <summary>
            /// Filled by AddRoomInformationToClass as the current culture's short date and short
            /// time joined by "_".
            /// </summary>
            public string sLastTimeEntry;

            /// <summary>
            /// 增加服务器ip和端口参数
            /// </summary>
            public string strServerIp;
            /// <summary>
            /// The server fields are set only when an entry is added or updated with isSSL true.
            /// </summary>
            public int iServerPort;

            /// <summary>
            /// 克隆
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                // MemberwiseClone makes a shallow copy, so reference fields point to the same
                // objects. Called on a RoomListWithNeedUpgradeDevicesList, the copy keeps that
                // runtime type and shares the same device list.
                RoomListInHistory tmp = (RoomListInHistory)this.MemberwiseClone();
                return tmp;
            }
           
        }

        /// <summary>
        /// 带升级设备列表
        /// </summary>
        public class RoomListWithNeedUpgradeDevicesList : RoomListInHistory
        {
            /// <summary>
            /// Each new instance starts with its own empty device list rather than null.
            /// </summary>
            public List<DeviceCommon.DeviceBasic> arayNeedUpgradeDevices = new List<DeviceCommon.DeviceBasic>();
            public bool isError = false;

        }

        /// <summary>
        /// Null until ReadRoomListFromDAT or AddRoomInformationToClass creates it. Entries stay in
        /// insertion order, and DisplayRoomListToForm shows them in that order.
        /// </summary>
        public static List<RoomListInHistory> roomEverEntry;

        /// <summary>
        /// 保存历史房间设置文件.dat  保存工程历史
        /// </summary>
        public static void SaveRoomListToDAT()
        {
            FileStream fs = null;
            try
            {
                string filePath = Application.StartupPath
                               + System.IO.Path.DirectorySeparatorChar + "ini"
                               + System.IO.Path.DirectorySeparatorChar + "HotelHistory.dat";

                // If no list exists yet, it returns before touching the disk, so an existing
                // history file is left as it is.
                if (roomEverEntry == null) return;

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                fs = new FileStream(filePath, FileMode.Create);

                XmlSerializer xmlFormat = new XmlSerializer(typeof(List<RoomListInHistory>)); //　用来序列化成文件

                xmlFormat.Serialize(fs, roomEverEntry);

            }
            catch
            {
            }

            // The close comes after the try/catch, so a stream that was opened is closed whether
            // or not serialization threw.
            if (fs != null)
                fs.Close();


        }

        /// <summary>
        /// 读取工程列表  
        /// </summary>
        public static void ReadRoomListFromDAT()
        {
            try
            {
                // The list is reset first. A missing file, or a read that throws, therefore leaves
                // an empty list rather than null or the previous entries.
                roomEverEntry = new List<RoomListInHistory>();

                string filePath = Application.StartupPath
                                    + System.IO.Path.DirectorySeparatorChar + "ini"
                                    + System.IO.Path.DirectorySeparatorChar + "HotelHistory.dat";

                // 文件存在则继续  
                if (File.Exists(filePath))
                {
                    FileStream fs = new FileStream(filePath, FileMode.Open);
                    XmlSerializer xmlFormat2 = new XmlSerializer(typeof(List<RoomListInHistory>));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are rejected and no resolver is set. The reader therefore neither
                    // expands declared entities nor fetches external resources while parsing.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    // obj为反序列化的对象集合  
                    using (XmlReader reader = XmlReader.Create(fs, settings))
                    {
                        roomEverEntry = xmlFormat2.Deserialize(reader) as List<RoomListInHistory>;
                    }

                    fs.Close();
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// 显示房间表列表到form上
        /// </summary>
        public static void DisplayRoomListToForm(ListView oLv, string sRoomType = null, string sRoomName = null)
        {
            if (oLv == null) return;
            if (roomEverEntry == null) return;

            bool showAll = false;

            try
            {
                // The case depends on which filters are non-empty. With a type only, an entry
                // matches when sRoomType contains the text. With a name only, sRoomName must
                // contain it, and with both, both must match. Contains is an ordinal,
                // case-sensitive substring test, so "Suite" matches "DeluxeSuite" but not "suite".
                // Rows are appended to what the ListView already holds; nothing here clears it.
                if (sRoomName == null || sRoomName == "")
                {
                    if (sRoomType == null || sRoomType == "") showAll = true;

                    if (showAll)
                    {
                        foreach (RoomListInHistory temRoom in roomEverEntry)
                        {
                        }


                    }
                    else
                    {
                        foreach (RoomListInHistory temRoom in roomEverEntry)
                        {
                            if (temRoom.sRoomType.Contains(sRoomType))
                            {
                                AddRoomInformationToList(temRoom, oLv);
                            }
                        }
                    }
                }
                else
                {
                    if (sRoomType == null || sRoomType == "")
                    {
                        foreach (RoomListInHistory temRoom in roomEverEntry)
                        {
                            if (temRoom.sRoomName.Contains(sRoomName))
                            {
                                AddRoomInformationToList(temRoom, oLv);
                            }
                        }
                    }
                    else
                    {
                        foreach (RoomListInHistory temRoom in roomEverEntry)
                        {
                            if (temRoom.sRoomType.Contains(sRoomType) && temRoom.sRoomName.Contains(sRoomName))
                            {
                                AddRoomInformationToList(temRoom, oLv);
                            }
                        }
                    }
                }
                
             }
            catch
            {
            }

        }

        /// <summary>
        /// Builds one row and appends it. A new ListViewItem already has one empty subitem for its
        /// own text, so the added values fill the second to seventh columns: running number, room
        /// name, user, device IP, port and last entry. The running number is Items.Count + 1 before
        /// the add, so with 3 rows present the new row shows "4". The type, password and server
        /// fields are not shown.
        /// </summary>
        public static void AddRoomInformationToList(RoomListInHistory tmpRoom, ListView oLv)
        {
            try
            {
                ListViewItem temItem = new ListViewItem();
                temItem.SubItems.Add((oLv.Items.Count + 1).ToString());
                temItem.SubItems.Add(tmpRoom.sRoomName);
                temItem.SubItems.Add(tmpRoom.sUserName);
                temItem.SubItems.Add(tmpRoom.sIp);
                temItem.SubItems.Add(tmpRoom.iPort.ToString());
                temItem.SubItems.Add(tmpRoom.sLastTimeEntry);
                oLv.Items.Add(temItem);

            }
            catch
            {
            }

        }
        /// <summary>
        /// 将房间信息存储到结构类中
        /// </summary>
        public static void AddRoomInformationToClass(string sRoomType, string sRoomName, string sUserName, string sIp, string sPort, string sPassword, bool isSSL=false, string strServerIp = "", string sServerPort = "8883")
        {
            // Nothing is stored without a usable device IP. With SSL, a usable server IP is also
            // required.
            if (sIp == null || sIp == "") return;

            if (sIp == "0.0.0.0") return;

            if (isSSL)
            {
                if (strServerIp == null || strServerIp == "") return;
                if (strServerIp == "0.0.0.0") return;
            }

            // The list is created on first use, so adding works even if ReadRoomListFromDAT never
            // ran.
            if (roomEverEntry == null) roomEverEntry = new List<RoomListInHistory>();
            try
            {
                bool isOld = false;
                // An entry is identified by room name plus device IP, both compared
                // case-sensitively. The loop does not stop at a match, so every entry with that
                // key is updated.
                for (int i = 0; i < roomEverEntry.Count; i++)
                {
                    
                    if (roomEverEntry[i].sRoomName.Equals(sRoomName) && roomEverEntry[i].sIp.Equals(sIp))
                    {
                        isOld = true;
                        roomEverEntry[i].sRoomType = sRoomType;
                        roomEverEntry[i].sUserName = sUserName;

                        // Without SSL, only the device port changes. With SSL, only the server IP
                        // and port change, and the stored device port stays as it was.
                        if (!isSSL)
                        {
                            // Convert.ToInt32 throws on non-numeric text such as "". The catch
                            // then ends the update after the type and user name have changed but
                            // before the password and time.
                            roomEverEntry[i].iPort = Convert.ToInt32(sPort);
                        }
                        else
                        {
                            roomEverEntry[i].iServerPort = Convert.ToInt32(sServerPort);   
                            roomEverEntry[i].strServerIp = strServerIp;                         
                        }                        

                        roomEverEntry[i].sPassword = sPassword;
                        roomEverEntry[i].sLastTimeEntry = DateTime.Now.ToShortDateString()
                            + "_" + DateTime.Now.ToShortTimeString();

                    }
                }

                // When no entry with this key exists, a new entry is appended at the end of the
                // list.
                if (!isOld)
                {
                    RoomListInHistory newRoom = new RoomListInHistory
                    {
                        sRoomType = sRoomType,
                        sRoomName = sRoomName,
                        sUserName = sUserName,                       
                        sPassword = sPassword,
                    };

                    // Over SSL the new entry gets the device address and the server address and
                    // port; it gets the device port only without SSL.
                    if (!isSSL)
                    {
                        newRoom.sIp = sIp;
                        newRoom.iPort = Convert.ToInt32(sPort);
                    }
                    else
                    {
                        newRoom.sIp = sIp;
                        // If a port string cannot be converted, the exception skips the Add below,
                        // so no entry is stored.
                        newRoom.iServerPort = Convert.ToInt32(sServerPort);
                        newRoom.strServerIp = strServerIp;
                    }

                    newRoom.sLastTimeEntry = DateTime.Now.ToShortDateString()
                            + "_" + DateTime.Now.ToShortTimeString();
                    roomEverEntry.Add(newRoom);
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// 移除房间信息
        /// </summary>
        public static void DeleteRoomInformationFromClass(string sRoomName, string sIp)
        {
            if (roomEverEntry == null) return;

            try
            {
                // Only the first entry matching name and IP is removed. The break stops the loop
                // right after RemoveAt, before the index shift could skip an element.
                for (int i = 0; i < roomEverEntry.Count; i++)
                {

                    if (roomEverEntry[i].sRoomName.Equals(sRoomName) 
                        && roomEverEntry[i].sIp.Equals(sIp))
                    {
                        roomEverEntry.RemoveAt(i);
                        break;
                    }
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// 移除房间信息- 移除所有
        /// </summary>
        public static void DeleteAllRoomInformation()
        {
            if (roomEverEntry == null) return;

            try
            {              
                    // The field gets a new empty list instead of clearing the old one, so other
                    // references to the old list keep its entries. The file changes only on the
                    // next SaveRoomListToDAT.
                    roomEverEntry = new List<RoomListInHistory>();
               
            }
            catch
            {
            }

        }

    }
}
