/*
 * Holds a KNX project model and static helpers that read KNX XML exports, store manufacturer and
 * device lists as BinaryFormatter files under the Dat folder, and fill WinForms grids and trees.
 * ReadKNXDevices fills renvetoKnxDevicesList, which readDeviceAndGroupaddressRefId and
 * ReadKNXProjectFileToStruct look up by device type, so it must run before either of them.
 * readGroupAddresses builds the group-address list that the three GetGroupAddress*FromItsRefId
 * lookups search by Id. readDeviceAndGroupaddressRefId turns the Topology section into devices
 * with their linked addresses, and ReadKNXProjectFileToStruct then shows those devices in trees.
 * readABBGroupRange fills ABBGroupRangeObjs, which changeABBGroupAddress reads. Most methods catch
 * every exception and report failure only by returning null or an empty result, or by doing
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Web.Script.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// Groups the nested data types and the static lists they are stored in, so callers reach both
    /// through this one class.
    /// </summary>
    public class KnxClasses
    {
        /// <summary>
        /// Root of the project model: an id and its installations. The layout attribute only
        /// affects marshalling to unmanaged code, not how BinaryFormatter writes the object.
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public class Project
        {
            public string Id;
            public List<Installation> Installations;
        }
        /// <summary>
        /// One installation, with its topology areas, its locations and its group address ranges,
        /// each kept as a list.
        /// </summary>
        public class Installation
        {
            public string Name;
            public string DefaultLine;
            public string IPRoutingLatencyTolerance;
            public List<Area> Topology;
            public List<Space> Locations;
            /// <summary>
            /// Three levels deep: each GroupRanges entry holds GroupRange entries, and each
            /// GroupRange holds its GroupAddress entries.
            /// </summary>
            public List<GroupRanges> GroupAddresses;

        }
        public class Area
        {
            public string Id;
            public string Address;
            public string Name;
            public string Puid;
        }
        public class Space
        {
            public string Id;
            public string Type;
            public string Name;
            public string Puid;
        }
        /// <summary>
        /// One group address. The readers in this class fill different subsets of its fields, so
        /// any field can be null depending on where the object came from.
        /// </summary>
        public class GroupAddress
        {
            public string Id;
            /// <summary>
            /// After readGroupAddresses this holds the raw integer followed by the decimal
            /// main-middle-sub form, for example "2413(1-1-109)". changeABBGroupAddress parses the
            /// part before "(".
            /// </summary>
            public string Address;
            public string Name;
            /// <summary>
            /// changeABBGroupAddress overwrites this with the name of the range that contains the
            /// address, or with "" if no range contains it.
            /// </summary>
            public string Puid;
            public String DatapointType;
            public String dataType;
            /// <summary>
            /// Hex form of the same address, two uppercase digits per part, for example "01-01-6D"
            /// for 2413.
            /// </summary>
            public string groupAddress;
        }
        /// <summary>
        /// A group range and the addresses inside it. RangeStart and RangeEnd are kept as text
        /// here. GroupRangeObj holds the same bounds parsed to integers.
        /// </summary>
        public class GroupRange
        {
            public string Id;
            public string RangeStart;
            public string RangeEnd;
            public string Name;
            public string Puid;
            public List<GroupAddress> GroupAddress;
        }
        /// <summary>
        /// Top level of the group address tree; _GroupRanges holds the ranges inside it.
        /// </summary>
        public class GroupRanges
        {
            public string Id;
            public string Address;
            public string Name;
            public string Puid;
            public List<GroupRange> _GroupRanges;
        }
        /// <summary>
        /// Serializable so that a list of these can be written to Manufacturers.dat and read back
        /// through KnxDatBinder.
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public class Manufacturer
        {
            public string Id;
            public string Name;
        }
        /// <summary>
        /// Catalog entry for a device type, stored in renvetoKnxDevices.dat. sDeviceType is the key
        /// that device instances in a project file are matched against, and sName is the text shown
        /// for a match.
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public class Device
        {
            public string manufactureId;
            public string sDeviceType;
            public string sName;
        }
        /// <summary>
        /// Has the same three values as Device, exposed as properties. In this file it appears only
        /// as the element type of renvetoKnxDevicesList1.
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public class DeviceKNX
        {
            public string manufactureId { get; set; }
            public string sDeviceType { get; set; }
            public string sName { get; set; }
        }
        /// <summary>
        /// A device instance from a project's Topology section. sRefId holds the instance's Id
        /// attribute, and addresses collects its Send and Receive links in document order.
        /// </summary>
        public class DeviceWithGroupAddress : Device
        {
            public string sRefId;
            public List<GroupAddress> addresses;
        }
        /// <summary>
        /// A group range flattened to integers. changeABBGroupAddress treats both bounds as
        /// inclusive.
        /// </summary>
        public class GroupRangeObj
        {
            public string strId { get; set; }
            public string strGroupRangeName { get; set; }
            public int iRangeStart { get; set; }
            public int iRangeEnd { get; set; }
        }
        /// <summary>
        /// Limits which types BinaryFormatter may create while reading the Dat files to lists,
        /// arrays and single objects of Manufacturer and Device.
        /// </summary>
        private sealed class KnxDatBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve. Null matches none of the
                // allowed types, so it ends in the exception below.
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
                if (type == typeof(List<Manufacturer>) || type == typeof(Manufacturer) || type == typeof(Manufacturer[]) ||
                    type == typeof(List<Device>) || type == typeof(Device) || type == typeof(Device[]))
                {
                    return type;
                }
                // The ReadKNX* methods catch this, so a file with any other type leaves their list
                // as the empty list they created first.
                throw new SerializationException("Unexpected type in data file: " + typeName);
            }
        }
        /// <summary>
        /// Manufacturer catalog. SaveKnxManufacturers fills it from XML and ReadKNXManufacturers
        /// fills it from Manufacturers.dat. Both replace it with a new empty list before they
        /// start.
        /// </summary>
        public static List<Manufacturer> knxManufacturers = null;
        /// <summary>
        /// Filled by ReadKNXDevices. The two Topology readers query it with Where, so it must not
        /// be null when they run.
        /// </summary>
        public static List<Device> renvetoKnxDevicesList = null;//当前工程里的设备列表
        public static List<DeviceKNX> renvetoKnxDevicesList1 = null;//Xml文件里的设备列表

        /// <summary>
        /// Builds one Device per committed grid row from columns 1 and 2, ignoring column 0, and
        /// writes the list to Dat\renvetoKnxDevices.dat under the application folder. An empty grid
        /// gives an empty list, which SaveKNXDeviceInformations does not write, so the existing
        /// file is kept. Any error is swallowed.
        /// </summary>
        public static void SaveRenvetoKnxDevicesList(DataGridView tmpDataGrid)
        {
            try
            {
                List<Device> renvetoKnxDevices = new List<Device>();
                if (tmpDataGrid.Rows != null && tmpDataGrid.RowCount != 0)
                {
                    for (int i = 0; i < tmpDataGrid.RowCount; i++)
                    {
                        // Skips the placeholder row a grid shows at the bottom when users can add
                        // rows. It has no data.
                        if (tmpDataGrid.Rows[i].IsNewRow) continue;
                        Device d = new Device();
                        // Every saved row gets this same fixed manufacturer id, whatever the grid
                        // shows.
                        d.manufactureId="M-0073";
                        // Columns 1 and 2 give the name and type. An empty cell has a null Value,
                        // which is saved as an empty string.
                        d.sName = Convert.ToString(tmpDataGrid[1, i].Value);
                        d.sDeviceType = Convert.ToString(tmpDataGrid[2, i].Value);
                        renvetoKnxDevices.Add(d);
                    }
                }
                // The Dat folder is not created here. If it does not exist, FileStream throws, the
                // catch below discards the error, and nothing is saved.
                string filePath = Application.StartupPath + "\\Dat\\renvetoKnxDevices.dat";
                SaveKNXDeviceInformations(renvetoKnxDevices, filePath);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes tmpList with BinaryFormatter. A null or empty list changes nothing on disk.
        /// Otherwise any old file is deleted and a new one is created in its place.
        /// </summary>
        private static void SaveKNXDeviceInformations(List<Device> tmpList, string sPath)
        {
            try
            {
                if (tmpList != null && tmpList.Count > 0)
                {
                    if (File.Exists(sPath)) File.Delete(sPath);
                    FileStream fileStream = new FileStream(sPath, FileMode.Create);
                    BinaryFormatter serializer = new BinaryFormatter();
                    // The whole List<Device> is written as one object graph. ReadKNXDevices reads
                    // it back, and KnxDatBinder accepts that type.
                    serializer.Serialize(fileStream, tmpList);
                    fileStream.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Paste in Data Grid View
        /// </summary>
        public static void DataGridViewCellPaste(DataGridView DBGrid)
        {
            // Pastes clipboard text shaped as rows split by newlines and cells split by tabs. The
            // tabs and newlines are counted over the whole text, a trailing newline is dropped,
            // and the tabs are shared evenly among the rows to get the column count. For
            // "a\tb\r\nc\td\r\n" this gives 2 tabs and 1 counted newline, so 2 rows of 2 cells:
            // (a, b) and (c, d).
            try
            {
                string buffer = "";
                buffer = Clipboard.GetText();
                if (string.IsNullOrEmpty(buffer))
                    return;
                // Clipboard text that is exactly the string pasteText is ignored, the same as
                // empty text.
                if (buffer == "pasteText")
                {
                    return;
                }
                int countOfTab = 0;
                int countOfRow = 0;
                for (int i = 0; i < buffer.Length; i++)
                {
                    if (buffer.Substring(i, 1) == "\t")
                    {
                        countOfTab += 1;
                    }
                    if (buffer.Substring(i, 1) == "\n")
                    {
                        countOfRow += 1;
                    }
                }
                // A trailing newline ends the last row and does not start an empty one, so it is
                // not counted as a row break.
                if (buffer.Substring(buffer.Length - 1, 1) == "\n")
                {
                    countOfRow -= 1;
                }
                // Integer division assumes every row has the same number of tabs. For example, 3
                // tabs over 2 rows gives 1 tab, so 2 columns per row, and the extra tab is kept
                // inside a cell.
                countOfTab = countOfTab / (countOfRow + 1);
                string cellText = "";
                for (int i = 0; i < countOfRow + 1; i++)
                {
                    // One slot per column. Each inner step cuts the next cell off the front of
                    // buffer.
                    object[] obj = new object[countOfTab + 1];
                    for (int j = 0; j < countOfTab + 1; j++)
                    {
                        // The last cell of a row runs up to the first \r still in buffer. With no
                        // \r left, it takes the whole remaining buffer.
                        if (j == countOfTab && buffer.IndexOf("\r") != -1)
                        {
                            cellText = buffer.Substring(0, buffer.IndexOf("\r"));
                        }
                        if (j == countOfTab && buffer.IndexOf("\r") == -1)
                        {
                            cellText = buffer.Substring(0);
                        }
                        // Every cell except the last is cut at the next tab, and the tab is
                        // removed from buffer.
                        if (j != countOfTab)
                        {
                            cellText = buffer.Substring(0, buffer.IndexOf("\t"));
                            buffer = buffer.Substring(buffer.IndexOf("\t") + 1);
                        }
                        obj[j] = cellText;
                    }
                    // Moves past the next \n to the start of the next row. If there is none,
                    // IndexOf returns -1 and +1 gives 0, so buffer stays as it is.
                    buffer = buffer.Substring(buffer.IndexOf("\n") + 1);
                    int index = 0;
                    bool addFlag = true;

                    // index starts at 0 and addFlag starts as true, so the else branch runs only
                    // for the first row with a current row selected. That row is written into the
                    // current row and not appended; every other row is appended.
                    if (DBGrid.Rows != null && DBGrid.CurrentRow != null)
                    {
                        if (index < i)
                            addFlag = true;
                        else
                        {
                            addFlag = false;
                            index = DBGrid.CurrentRow.Index;
                            for (int a = 0; a < DBGrid.ColumnCount; a++)
                            {
                                // Copies one value per grid column. If the row has fewer cells
                                // than the grid has columns, obj[a] throws, the catch ends the
                                // paste, and the rows written so far stay.
                                DBGrid.Rows[index].Cells[a].Value = obj[a];
                            }
                        }
                    }
                    if (addFlag)
                    {
                        // Appends a new row whose cells take the values in column order.
                        DBGrid.Rows.Add(obj);
                    }
                }
            }
            catch
            {
            }
        }
        //打开Manufacturers.xml文件，并保存到knxManufacturers里面
        public static void SaveKnxManufacturers()
        {
            // Lets the user pick an XML file, starting in the Desktop folder, and adds the Id and
            // Name of every Manufacturer element at any depth to knxManufacturers. It then writes
            // the list to Dat\Manufacturers.dat. Whatever FileName holds after the dialog closes
            // is opened, and any failure is swallowed, leaving knxManufacturers as the empty list
            // created first.
            try
            {
                // Created before reading, so ReadTypeAndTotal can add to it without a null check.
                knxManufacturers = new List<Manufacturer>();
                OpenFileDialog fdialog = new OpenFileDialog();
                fdialog.Filter = "Xml文件|*.xml";
                fdialog.InitialDirectory= System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fdialog.Multiselect = false;
                fdialog.ShowDialog();
                string filePath = fdialog.FileName;
                System.Xml.XmlTextReader xml = new System.Xml.XmlTextReader(filePath);
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // file refers to.
                xml.XmlResolver = null;
                // Whitespace-only nodes are not returned, so the loop sees only markup nodes and
                // text.
                xml.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                while (xml.Read())
                {
                    if (xml.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (xml.Name == "Manufacturer")
                        {
                            ReadTypeAndTotal(xml);
                        }
                    }
                }
                // A bare file name. SaveKNXManufacturers puts it under the Dat folder of the
                // application.
                SaveKNXManufacturers("Manufacturers.dat");
            }
            catch
            {
            }
        }
        //把Manufacturer的Id、Name添加到knxManufacturers中
        private static void ReadTypeAndTotal(System.Xml.XmlTextReader xml)
        {
            // Expects the reader to be on a Manufacturer element. GetAttribute returns null for a
            // missing attribute, so such an entry is still added with a null Id or Name.
            try
            {
                Manufacturer m= new Manufacturer();
                m.Id = xml.GetAttribute("Id");
                m.Name = xml.GetAttribute("Name");
                knxManufacturers.Add(m);
            }
            catch
            {
            }

        }
        //把knxManufacturers保存到Dat目录下的文件中
        private static void SaveKNXManufacturers(string sPath)
        {
            // Writes the static knxManufacturers list, not a parameter, and does nothing when it
            // is null or empty. Unlike the device save, it creates the Dat folder if needed. Here
            // sPath is only a file name.
            try
            {
                if (knxManufacturers != null && knxManufacturers.Count > 0)
                {
                    string sDir = Application.StartupPath + "\\Dat\\";
                    if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);
                    // Full path becomes StartupPath\Dat\ plus the given name, for example
                    // StartupPath\Dat\Manufacturers.dat.
                    sDir += sPath;
                    if (File.Exists(sDir)) File.Delete(sDir);
                    FileStream fileStream = new FileStream(sDir, FileMode.Create);
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(fileStream, knxManufacturers);
                    fileStream.Close();
                }
            }
            catch
            {
            }
        }
        //读取已经保存的Manufacturers.dat文件
        public static void ReadKNXManufacturers(string sPath)
        {
            // Here sPath is a full path, not a name under Dat. A missing file leaves
            // knxManufacturers as an empty list.
            try
            {
                knxManufacturers = new List<Manufacturer>();
                if (File.Exists(sPath))
                {
                    FileStream fileStream = new FileStream(sPath, FileMode.Open);
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Binder = new KnxDatBinder();
                    // KnxDatBinder also accepts List<Device>. A file holding that type passes the
                    // binder, but "as" then gives null, so knxManufacturers becomes null.
                    knxManufacturers = serializer.Deserialize(fileStream) as List<Manufacturer>;
                    fileStream.Close();
                }
            }
            catch
            {
            }
        }
        //读取已经保存的hdlKnxDevices.dat文件
        public static void ReadKNXDevices(string sPath)
        {
            // Same pattern as ReadKNXManufacturers. A missing file or a failed read leaves
            // renvetoKnxDevicesList empty, while a file of another allowed type sets it to null
            // through "as".
            try
            {
                renvetoKnxDevicesList = new List<Device>();
                if (File.Exists(sPath))
                {
                    FileStream fileStream = new FileStream(sPath, FileMode.Open);
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Binder = new KnxDatBinder();
                    renvetoKnxDevicesList = serializer.Deserialize(fileStream) as List<Device>;
                    fileStream.Close();
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Filled and also returned by readABBGroupRange. changeABBGroupAddress loops over it, so
        /// it must be loaded first.
        /// </summary>
        public static List<GroupRangeObj> ABBGroupRangeObjs;
        /// <summary>
        /// 读xml文档，解析组群地址范围
        /// </summary>
        public static List<GroupRangeObj> readABBGroupRange(string sPath)
        {
            // Replaced before the try. If parsing fails partway, the method returns null, but this
            // field keeps the ranges read up to that point.
            ABBGroupRangeObjs = new List<GroupRangeObj>();
            try
            {
                System.Xml.XmlTextReader xml = new System.Xml.XmlTextReader(sPath);
                xml.XmlResolver = null;
                xml.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                while (xml.Read())
                {
                    if(xml.NodeType==System.Xml.XmlNodeType.Element)
                    {
                        // GroupRange elements at any depth go into one flat list in document
                        // order, so an outer range comes before the ranges nested in it.
                        if(xml.Name=="GroupRange")
                        {
                            // Ranges with no Name, or an empty one, are skipped.
                            if (xml.GetAttribute("Name") != null && xml.GetAttribute("Name") != "")
                            {
                                GroupRangeObj gr = new GroupRangeObj();
                                gr.strId = xml.GetAttribute("Id");
                                gr.strGroupRangeName = xml.GetAttribute("Name");
                                // Convert.ToInt32 turns a missing (null) attribute into 0.
                                // Non-numeric text throws, and the whole call then returns null.
                                gr.iRangeStart = Convert.ToInt32(xml.GetAttribute("RangeStart"));
                                gr.iRangeEnd = Convert.ToInt32(xml.GetAttribute("RangeEnd"));
                                ABBGroupRangeObjs.Add(gr);
                            }
                        }
                    }
                }
                return ABBGroupRangeObjs;
            }
            catch
            {
                return null;
            }
        }
        //修改ABB的组群地址中的PUID（修改前：2-365；修改后：装置间命令）
        public static List<GroupAddress> ABBGroupAddresss;
        /// <summary>
        /// For each address, takes the integer before "(" in Address, finds the first range in
        /// ABBGroupRangeObjs whose bounds contain it, and writes that range's name to Puid, or ""
        /// if none matches. The same objects are changed in place and also added to
        /// ABBGroupAddresss. With ranges [0..2047 "A"] and [2048..4095 "B"], "2413(1-1-109)" gets
        /// Puid "B".
        /// </summary>
        public static void changeABBGroupAddress(List<GroupAddress> groupAddressesInProject)
        {
            // Replaced on every call, so it holds only the addresses from this call.
            ABBGroupAddresss = new List<GroupAddress>();
            for(int i = 0; i < groupAddressesInProject.Count; i++)
            {
                GroupAddress ga = groupAddressesInProject[i];
                string[] strGroupAddress = ga.Address.Split('(');
                string strAddress = strGroupAddress[0];
                // There is no catch in this method, so an Address with no digits before "(" throws
                // to the caller. A null ABBGroupRangeObjs also throws in the loop below.
                int iAddress = Convert.ToInt32(strAddress);
                string strPUid = "";
                foreach (GroupRangeObj gr in ABBGroupRangeObjs)
                {
                    // Both bounds are inclusive. Because of the break, the first range in list
                    // order wins, which is the outer one when ranges are nested.
                    if(gr.iRangeEnd>=iAddress)
                    {
                        if(iAddress>=gr.iRangeStart)
                        {
                            strPUid = gr.strGroupRangeName;
                            break;
                        }
                    }
                }
                ga.Puid = strPUid;
                ABBGroupAddresss.Add(ga);
            }
        }
        public static List<GroupAddress> readGroupAddresses(string sPath)
        {
            // Looks for the first GroupAddresses element, then reads every element after it to the
            // end of the document and collects each GroupAddress element. The inner loop uses up
            // the reader, so only one list is built. The result is null if there is no
            // GroupAddresses element or if any entry fails to parse.
            try
            {
                List<GroupAddress> tmpGroupAddress = null;
                System.Xml.XmlTextReader xml = new System.Xml.XmlTextReader(sPath);
                xml.XmlResolver = null;
                xml.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                while (xml.Read())
                {
                    if (xml.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if(xml.Name=="GroupAddresses")
                        {
                            tmpGroupAddress = new List<GroupAddress>();
                            while(xml.Read())
                            {
                                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (xml.Name == "GroupAddress")
                                    {
                                        if (tmpGroupAddress != null)
                                        {
                                            GroupAddress ga = new GroupAddress();
                                            ga.Id = xml.GetAttribute("Id");
                                            ga.Name = xml.GetAttribute("Name");
                                            ga.Address = xml.GetAttribute("Address");
                                            // The Address attribute must be one decimal integer.
                                            // Text that does not parse throws, and the method
                                            // returns null.
                                            int n = Convert.ToInt32(ga.Address);

                                            // Splits the integer into the three-level KNX form:
                                            // main group from bit 11 up, middle group from bits 8
                                            // to 10, sub group from the low 8 bits. For 2413
                                            // (0x96D) this gives 1, 1 and 109. A value of 524288
                                            // or more makes the main group too big for a byte, and
                                            // Convert.ToByte throws.
                                            byte value = Convert.ToByte((n >> 11).ToString());
                                            byte group = Convert.ToByte(((n & (7 << 8)) >> 8).ToString());
                                            byte address = Convert.ToByte((n & 0xff).ToString());
                                            // Keeps the raw integer and adds the decimal form, for
                                            // example "2413" becomes "2413(1-1-109)".
                                            ga.Address = ga.Address + "(" + string.Format("{0}-{1}-{2})", value, group, address);

                                            // The same parts as two-digit hex, for example
                                            // "01-01-6D".
                                            string strTmp = string.Format("{0}-{1}-{2}", value.ToString("X2"), group.ToString("X2"), address.ToString("X2"));
                                            ga.groupAddress = strTmp;
                                            tmpGroupAddress.Add(ga);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return tmpGroupAddress;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Linear search by Id. The first match gives Address, three spaces and Name, for example
        /// "2413(1-1-109)   Lamp". A null or empty id, a null or empty list, or no match all give
        /// "".
        /// </summary>
        public static string GetGroupAddressFromItsRefId(string sId, List<GroupAddress> groupAddressesInProject)
        {
            if (sId == null || sId == "") return "";
            if (groupAddressesInProject == null || groupAddressesInProject.Count == 0) return "";
            try
            {
                foreach (GroupAddress ga in groupAddressesInProject)
                {
                    if (ga.Id == sId)
                    {
                        return ga.Address + "   " + ga.Name;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Same search, returning the hex groupAddress, which is null if that entry never had it
        /// set.
        /// </summary>
        public static string GetGroupAddress1FromItsRefId(string sId, List<GroupAddress> groupAddressesInProject)
        {
            if (sId == null || sId == "") return "";
            if (groupAddressesInProject == null || groupAddressesInProject.Count == 0) return "";
            try
            {
                foreach (GroupAddress ga in groupAddressesInProject)
                {
                    if (ga.Id == sId)
                    {
                        return ga.groupAddress;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Same search, returning dataType, which readGroupAddresses does not set, so it can be
        /// null.
        /// </summary>
        public static string GetGroupAddress2FromItsRefId(string sId, List<GroupAddress> groupAddressesInProject)
        {
            if (sId == null || sId == "") return "";
            if (groupAddressesInProject == null || groupAddressesInProject.Count == 0) return "";
            try
            {
                foreach (GroupAddress ga in groupAddressesInProject)
                {
                    if (ga.Id == sId)
                    {
                        return ga.dataType;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        public static List<DeviceWithGroupAddress> readDeviceAndGroupaddressRefId(string sPath, List<GroupAddress> groupAddressesInProject)
        {
            // Finds a Topology element and walks the elements after it. Each DeviceInstance starts
            // a new device, and each later Send or Receive adds a group address to the most recent
            // device. The first element name not handled below ends the walk. The outer loop then
            // keeps reading, and a later Topology element would start a new list and drop the
            // previous one. The result is null if there is no Topology element or on any error.
            try
            {
                List<DeviceWithGroupAddress> tmpDevices = null;
                DeviceWithGroupAddress d = null;
                System.Xml.XmlTextReader xml = new System.Xml.XmlTextReader(sPath);
                xml.XmlResolver = null;
                xml.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                while (xml.Read())
                {
                    if (xml.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (xml.Name == "Topology")
                        {
                            tmpDevices = new List<DeviceWithGroupAddress>();
                            while (xml.Read())
                            {
                                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // continue only moves past the start tag. Read does not skip a
                                    // subtree, so child elements such as Send under a skipped
                                    // element are still visited one by one.
                                    if (xml.Name == "ParameterInstanceRefs" ||
                                        xml.Name == "ComObjectInstanceRefs" ||
                                        xml.Name == "ParameterInstanceRef" ||
                                        xml.Name == "ComObjectInstanceRef" ||
                                        xml.Name == "Connectors" ||
                                        xml.Name == "Area" || xml.Name == "Line" ||
                                        xml.Name == "Security" ||
                                        xml.Name == "GroupObjectTree")
                                    { continue; }
                                    else if (xml.Name == "GroupAddresses")
                                    {
                                        continue;
                                    }
                                    else if (xml.Name == "DeviceInstance")
                                    {
                                         // Replaced for every DeviceInstance, even one that is not
                                         // added below. Send and Receive elements that follow then
                                         // attach to this object.
                                         d = new DeviceWithGroupAddress();
                                        d.manufactureId = "M-0073";
                                        string sId;string[] strid=null;
                                        // The id is split on '_', and the third part is split on
                                        // '-'. Its second piece is the device type, so "A_B_C-T-X"
                                        // gives type "T". A missing attribute or fewer than three
                                        // '_' parts throws, and the method returns null.
                                        sId = xml.GetAttribute("Hardware2ProgramRefId");
                                        strid = sId.Split('_').ToArray();
                                        string[] strhard=strid[2].Split('-').ToArray();
                                        // A third part with no '-' has no type piece, so the
                                        // instance is left out of the list.
                                        if (strhard.Length > 1)
                                        {
                                            // Devices are looked up by type in
                                            // renvetoKnxDevicesList, so ReadKNXDevices must run
                                            // first. A type that is not found falls back to the
                                            // type string itself as the name.
                                            var tmpDevice = renvetoKnxDevicesList.Where(p => p.sDeviceType == strhard[1]).FirstOrDefault();
                                            if (tmpDevice == null)
                                            {
                                                tmpDevice = new Device();
                                                if (strhard.Length > 1) tmpDevice.sName = strhard[1];
                                            }
                                            string sDevice = tmpDevice.sName;

                                            // DeviceInstanceRef elements in the Buildings and
                                            // Locations sections give this Id as their RefId, and
                                            // ReadKNXProjectFileToStruct matches them against it.
                                            d.sRefId = xml.GetAttribute("Id");
                                            d.sDeviceType = strhard[1];
                                            d.sName = sDevice;

                                            if (d != null)
                                            {
                                                tmpDevices.Add(d);
                                            }
                                        }
                                    }
                                    else if (xml.Name == "Send")
                                    {
                                        // Ignored until the first DeviceInstance is seen. An id
                                        // with no match in groupAddressesInProject is still added,
                                        // with "" for the three looked-up texts.
                                        if (d != null)
                                        {
                                           string sAddressId = xml.GetAttribute("GroupAddressRefId");
                                           string sAddress = GetGroupAddressFromItsRefId(sAddressId, groupAddressesInProject);
                                           string groupAdr = GetGroupAddress1FromItsRefId(sAddressId, groupAddressesInProject);
                                            string daType = GetGroupAddress2FromItsRefId(sAddressId, groupAddressesInProject);
                                            // Created on the first link only, so a device with no
                                            // Send or Receive keeps addresses as null.
                                            if (d.addresses == null) d.addresses = new List<GroupAddress>(); 
                                            GroupAddress g = new GroupAddress();
                                            g.Id = sAddressId;
                                            g.Address = sAddress;
                                            g.groupAddress = groupAdr;
                                            g.dataType = daType;
                                            d.addresses.Add(g);
                                        }
                                    }
                                    else if (xml.Name == "Receive")
                                    {
                                        // Handled the same as Send. The stored entry does not
                                        // record whether the link was a send or a receive.
                                        if (d != null)
                                        {
                                            string sAddressId = xml.GetAttribute("GroupAddressRefId");
                                            string sAddress = GetGroupAddressFromItsRefId(sAddressId, groupAddressesInProject);
                                            string groupAdr = GetGroupAddress1FromItsRefId(sAddressId, groupAddressesInProject);
                                            string daType = GetGroupAddress2FromItsRefId(sAddressId, groupAddressesInProject);
                                            if (d.addresses == null) d.addresses = new List<GroupAddress>();
                                            GroupAddress g = new GroupAddress();
                                            g.Id = sAddressId;
                                            g.Address = sAddress;
                                            g.groupAddress = groupAdr;
                                            g.dataType = daType;
                                            d.addresses.Add(g);
                                        }
                                    }
                                    else
                                    {
                                        // Any element not named above ends the Topology walk.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return tmpDevices;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 解析KNX工程文件，将设备和组群地址分门别类输出。
        /// </summary>
        public static void ReadKNXProjectFileToStruct(TreeView tvBuildings, TreeView tvList,System.Xml.XmlTextReader xml, List<DeviceWithGroupAddress> deviceListUsing, List<GroupAddress> groupAddressesInProject)
        {
            // Reads the rest of the caller's XmlTextReader. Topology adds an Area > Line > device
            // > link tree to tvList. Buildings and Locations add one node per BuildingPart or
            // Space, with the devices they reference, taken from deviceListUsing. When tvBuildings
            // has no top-level "Buildings" node yet, those two sections also add rooms and a
            // lights device per part to frmKnxManage.myProjectList[0], and matching nodes to
            // tvBuildings. Any exception ends the parse silently and keeps what was added so far.
            TreeNode nodeRoot = null;
            TreeNode nodeArea = null;
            TreeNode nodeLine = null;
            TreeNode nodeDeviceInstance = null;
            TreeNode nodeBuildingPart = null;
            TreeNode nodeDeviceInstance1 = null;
            // Set to false once tvBuildings has a top-level "Buildings" node. The rooms, devices
            // and tvBuildings nodes are then not created again, so a second import only fills
            // tvList.
            bool bFirst = true;

            // Id of the current DeviceInstance, cut before its first '_'. ComObjectInstanceRef
            // entries use it to build group address ids.
            string sDeviceInstance = "";

            try
            {
                while (xml.Read())
                {
                    if (xml.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (xml.Name == "Topology")
                        {
                            // Each Topology element adds its own root node to tvList.
                            nodeRoot = tvList.Nodes.Add("Topology", "Topology");
                            while (xml.Read())
                            {
                                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (xml.Name == "Area")//地址域
                                    {
                                        string sArea = string.Format("名称：{0}；值：{1}", xml.GetAttribute("Id"), xml.GetAttribute("Name"));
                                        nodeArea = nodeRoot.Nodes.Add(sArea, sArea);
                                    }
                                    else if (xml.Name == "Line")//地址线
                                    {
                                        string sLine = string.Format("名称：{0}；值：{1}", xml.GetAttribute("Id"), xml.GetAttribute("Name"));
                                        if (nodeArea != null)
                                        {
                                            // Line nodes are added only after an Area has been
                                            // seen, and go under the latest Area.
                                            nodeLine = nodeArea.Nodes.Add(sLine);
                                        }
                                    }
                                    else if (xml.Name == "DeviceInstance")//设备实例
                                    {
                                        sDeviceInstance = xml.GetAttribute("Id");
                                        string[] strid = sDeviceInstance.Split('_').ToArray();
                                        sDeviceInstance = strid[0];
                                        string sId;
                                        sId = xml.GetAttribute("Hardware2ProgramRefId");
                                        strid = sId.Split('_').ToArray();
                                        string[] strhard = strid[2].Split('-').ToArray(); 
                                        // Same type lookup as in readDeviceAndGroupaddressRefId. A
                                        // null renvetoKnxDevicesList, or a Hardware2ProgramRefId
                                        // with too few parts, throws and ends the whole parse.
                                        var tmpDevice = renvetoKnxDevicesList.Where(p => p.sDeviceType == strhard[1]).FirstOrDefault();
                                        string sDevice = "";
                                        if (tmpDevice == null)
                                        {
                                            tmpDevice = new Device();
                                            tmpDevice.manufactureId = strid[0];
                                            tmpDevice.sName = strhard[1]; 
                                        }
                                        string s = string.Format("名称：{0}；值：{1}", xml.GetAttribute("Id"), sDevice);
                                        if (nodeArea != null)
                                        {
                                            nodeDeviceInstance = nodeLine.Nodes.Add(s);
                                        }
                                    }
                                    else if (xml.Name == "ParameterInstanceRefs" ||
                                        xml.Name == "ParameterInstanceRef" ||
                                        xml.Name == "Connectors")
                                    { continue; }
                                    else if (xml.Name == "ComObjectInstanceRefs")
                                    {
                                        continue;
                                    }
                                    else if (xml.Name == "Send")
                                    {
                                        // Link nodes go under the most recently added device node.
                                        if (nodeLine != null)
                                        {
                                           string sAddressId = xml.GetAttribute("GroupAddressRefId");
                                           string sAddress = GetGroupAddressFromItsRefId(sAddressId, groupAddressesInProject);
                                            nodeDeviceInstance.Nodes.Add("Send  "+sAddressId + "   " + sAddress);
                                        }
                                    }
                                    else if (xml.Name == "ComObjectInstanceRef")
                                    {
                                        if (nodeLine != null)
                                        {
                                            // Builds the id from the device prefix and the Links
                                            // attribute, so prefix "X" and Links "Z" give "X_Z".
                                            // The node is labelled Send like a real Send element.
                                            string sAddressId = xml.GetAttribute("Links");
                                            sAddressId = string.Format("{0}_{1}", sDeviceInstance, sAddressId);
                                            string sAddress = GetGroupAddressFromItsRefId(sAddressId, groupAddressesInProject);
                                            nodeDeviceInstance.Nodes.Add("Send  "+sAddressId + "   " + sAddress);
                                        }
                                    }
                                    else if (xml.Name == "Receive")
                                    {
                                        if (nodeLine != null)
                                        {
                                           string sAddressId = xml.GetAttribute("GroupAddressRefId");
                                           string sAddress = GetGroupAddressFromItsRefId(sAddressId, groupAddressesInProject);
                                            nodeDeviceInstance.Nodes.Add("Receive  "+sAddressId + "   " + sAddress);
                                        }
                                    }
                                    else
                                    {
                                       // Any other element ends the Topology pass. The reader
                                       // stays on that element, and the checks below look at it.
                                       break;
                                    }
                                }
                            }
                        }
                        // A plain if, not else if, so when the Topology pass stopped on a
                        // Buildings element, that element is handled here without another Read.
                        if (xml.Name == "Buildings")
                        {
                            nodeRoot = tvList.Nodes.Add("Buildings", "Buildings");
                            try
                            {
                                ProjectInformation pjInfo = null;
                                
                                // Works on the first project in the shared list and creates one if
                                // the list is empty or null.
                                if (frmKnxManage.myProjectList == null || frmKnxManage.myProjectList.Count == 0)
                                {
                                    frmKnxManage.myProjectList = new List<ProjectInformation>();
                                    pjInfo = new ProjectInformation();
                                }
                                else
                                {
                                    pjInfo = frmKnxManage.myProjectList[0];
                                }
                                if (pjInfo.RoomsList == null) pjInfo.RoomsList = new List<RoomInformation>();
                                if (pjInfo.ScenesList == null) pjInfo.ScenesList = new List<ControlTemplates>();
                                if (tvBuildings.Nodes != null)
                                {
                                    // Only top-level nodes are checked for the text "Buildings".
                                    foreach (TreeNode n in tvBuildings.Nodes)
                                    {
                                        if (n.Text == "Buildings") bFirst = false;
                                    }
                                }
                                if (bFirst)
                                {
                                    RoomInformation room = new RoomInformation();
                                    room.sRoomName = "Buildings";
                                    // Room ids follow the list length. With 2 rooms already
                                    // present, this room gets 3.
                                    room.iRoomId = (pjInfo.RoomsList.Count + 1);
                                    pjInfo.RoomsList.Add(room);
                                }

                                if (frmKnxManage.myProjectList == null || frmKnxManage.myProjectList.Count == 0)
                                {
                                    if (bFirst) frmKnxManage.myProjectList.Add(pjInfo);
                                }
                                else
                                {
                                    if (bFirst) frmKnxManage.myProjectList[0] = pjInfo;
                                }

                                if (bFirst)
                                {
                                    // The current counter is used both as the node key and as its
                                    // Tag, and is then increased, so each added node gets a new
                                    // number. Image indexes 2 and 3 are the normal and selected
                                    // icons.
                                    nodeDeviceInstance1 = tvBuildings.Nodes.Add(frmKnxManage.itvFloorAndRoomNodesTag.ToString(), "Buildings", 2, 3);
                                    nodeDeviceInstance1.Tag = frmKnxManage.itvFloorAndRoomNodesTag;
                                    frmKnxManage.itvFloorAndRoomNodesTag++;
                                }
                            }
                            catch
                            {
                            }
                            while (xml.Read())
                            {
                                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (xml.Name == "BuildingPart")
                                    {
                                        string sArea = xml.GetAttribute("Name");
                                        // The part name is both the key and the text of the node
                                        // in tvList. DeviceInstanceRef entries that follow go
                                        // under it.
                                        nodeArea = nodeRoot.Nodes.Add(sArea, sArea);

                                        // Every BuildingPart's device goes into RoomsList[0]. In a
                                        // new project this is the "Buildings" room added above.
                                        RoomInformation ri = frmKnxManage.myProjectList[0].RoomsList[0];
                                        if (ri.DevicesList == null)
                                        {
                                            ri.DevicesList = new List<RenvetoDevice>();
                                        }
                                        // One lights device per part, with fixed subnet and device
                                        // ids and the part name as its remark.
                                        RenvetoDevice d = new RenvetoSimpleLights();
                                        if (d != null)
                                        {
                                            d.subnetID = 65;
                                            d.deviceID = 60;
                                            d.bigType = 1;
                                            d.remark = sArea;
          
                                            RenvetoSimpleLights p = (RenvetoSimpleLights)d;
                                            p.sumLightChns = new List<DimmerChannel>();
                                            // Makes channels 1 to sumChns for the new device. The
                                            // counter is a byte.
                                            for (byte i = 1; i <= p.sumChns; i++)
                                            {
                                                DimmerChannel hlc = new DimmerChannel();
                                                hlc.id = i;
                                                hlc.curStatus[1] = 248;
                                                hlc.remark = CsConst.mstrINIDefault.IniReadValue("public", "99598", "");
                                                p.sumLightChns.Add(hlc);
                                            }
                                            // The device is built for every part but stored only
                                            // on the first import.
                                            if (bFirst) ri.DevicesList.Add(d);
                                        }

                                        if (bFirst)
                                        {
                                            // Added under the Buildings node with image indexes 4
                                            // and 5. nodeDeviceInstance1 is set only when bFirst
                                            // is true, which is the same condition used here.
                                            nodeBuildingPart = nodeDeviceInstance1.Nodes.Add(frmKnxManage.itvFloorAndRoomNodesTag.ToString(), sArea, 4, 5);
                                            nodeBuildingPart.Tag = frmKnxManage.itvFloorAndRoomNodesTag;
                                            frmKnxManage.itvFloorAndRoomNodesTag++;
                                        }
                                    }
                                    else if (xml.Name == "DeviceInstanceRef")
                                    {
                                        // Matches RefId against sRefId in deviceListUsing. The
                                        // first match adds a node with the device name and one
                                        // child per linked Address text. With no match nothing is
                                        // added. If deviceListUsing is null, the raw RefId is
                                        // shown instead.
                                        if (nodeArea != null)
                                        {
                                            if (deviceListUsing != null)
                                            {
                                                foreach (DeviceWithGroupAddress w in deviceListUsing)
                                                {
                                                    if (w.sRefId == xml.GetAttribute("RefId"))
                                                    {
                                                        string sDeviceAddress1 = w.sName;

                                                        string s1 = string.Format("名称：{0}；值：{1}", sDeviceAddress1, "");
                                                        TreeNode tn1 = nodeArea.Nodes.Add(s1);

                                                        if (w.addresses != null)
                                                        {
                                                            foreach(GroupAddress tmpG in w.addresses)
                                                            {
                                                                tn1.Nodes.Add(tmpG.Address);
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                string s1 = string.Format("名称：{0}；值：{1}", xml.GetAttribute("RefId"), "");
                                                nodeArea.Nodes.Add(s1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other element ends this pass. The reader stays on
                                        // it, so a Locations element is picked up by the check
                                        // below.
                                        break;
                                    }
                                }
                            }
                        }
                        // Handled like Buildings, but for Space elements. If the Buildings pass
                        // added the "Buildings" node to tvBuildings in this same call, the check
                        // below finds it and sets bFirst to false, so this pass only fills tvList.
                        if (xml.Name == "Locations")
                        {
                            nodeRoot = tvList.Nodes.Add("Locations", "Locations");
                            try
                            {
                                ProjectInformation pjInfo = null;

                                if (frmKnxManage.myProjectList == null || frmKnxManage.myProjectList.Count == 0)
                                {
                                    frmKnxManage.myProjectList = new List<ProjectInformation>();
                                    pjInfo = new ProjectInformation();
                                }
                                else
                                {
                                    pjInfo = frmKnxManage.myProjectList[0];
                                }
                                if (pjInfo.RoomsList == null) pjInfo.RoomsList = new List<RoomInformation>();
                                if (pjInfo.ScenesList == null) pjInfo.ScenesList = new List<ControlTemplates>();
                                if (tvBuildings.Nodes != null)
                                {
                                    foreach (TreeNode n in tvBuildings.Nodes)
                                    {
                                        if (n.Text == "Buildings") bFirst = false;
                                    }
                                }
                                if (bFirst)
                                {
                                    RoomInformation room = new RoomInformation();
                                    // This section also names its base room "Buildings".
                                    room.sRoomName = "Buildings";
                                    room.iRoomId = (pjInfo.RoomsList.Count + 1);
                                    pjInfo.RoomsList.Add(room);
                                }

                                if (frmKnxManage.myProjectList == null || frmKnxManage.myProjectList.Count == 0)
                                {
                                    if (bFirst) frmKnxManage.myProjectList.Add(pjInfo);
                                }
                                else
                                {
                                    if (bFirst) frmKnxManage.myProjectList[0] = pjInfo;
                                }

                                if (bFirst)
                                {
                                    nodeDeviceInstance1 = tvBuildings.Nodes.Add(frmKnxManage.itvFloorAndRoomNodesTag.ToString(), "Buildings", 2, 3);
                                    nodeDeviceInstance1.Tag = frmKnxManage.itvFloorAndRoomNodesTag;
                                    frmKnxManage.itvFloorAndRoomNodesTag++;
                                }
                            }
                            catch
                            {
                            }
                            while (xml.Read())
                            {
                                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (xml.Name == "Space")
                                    {
                                        string sArea = xml.GetAttribute("Name");
                                        nodeArea = nodeRoot.Nodes.Add(sArea, sArea);

                                        RoomInformation ri = frmKnxManage.myProjectList[0].RoomsList[0];
                                        if (ri.DevicesList == null)
                                        {
                                            ri.DevicesList = new List<RenvetoDevice>();
                                        }
                                        if (frmKnxManage.myProjectList[0].RoomsList == null)
                                        {
                                            frmKnxManage.myProjectList[0].RoomsList = new List<RoomInformation>();
                                        }
                                        RoomInformation ro = new RoomInformation();
                                        ro.sRoomName = sArea;
                                        // The id is computed before the Add, so with 3 rooms the
                                        // new room gets 4.
                                        ro.iRoomId = (frmKnxManage.myProjectList[0].RoomsList.Count + 1);
                                        // Every Space also becomes its own named room, but only
                                        // on the first import, like the Buildings room.
                                        if (bFirst) frmKnxManage.myProjectList[0].RoomsList.Add(ro);

                                        RenvetoDevice d = new RenvetoSimpleLights();
                                        if (d != null)
                                        {
                                            d.subnetID = 65;
                                            d.deviceID = 60;
                                            d.bigType = 1;
                                            d.remark = sArea;

                                            RenvetoSimpleLights p = (RenvetoSimpleLights)d;
                                            p.sumLightChns = new List<DimmerChannel>();
                                            for (byte i = 1; i <= p.sumChns; i++)
                                            {
                                                DimmerChannel hlc = new DimmerChannel();
                                                hlc.id = i;
                                                hlc.curStatus[1] = 248;
                                                hlc.remark = CsConst.mstrINIDefault.IniReadValue("public", "99598", "");
                                                p.sumLightChns.Add(hlc);
                                            }
                                            // The lights device still goes into RoomsList[0], not
                                            // into the Space's own room ro.
                                            if (bFirst) ri.DevicesList.Add(d);
                                        }

                                        if (bFirst)
                                        {
                                            nodeBuildingPart = nodeDeviceInstance1.Nodes.Add(frmKnxManage.itvFloorAndRoomNodesTag.ToString(), sArea, 4, 5);
                                            nodeBuildingPart.Tag = frmKnxManage.itvFloorAndRoomNodesTag;
                                            frmKnxManage.itvFloorAndRoomNodesTag++;
                                        }
                                    }
                                    else if (xml.Name == "DeviceInstanceRef")
                                    {
                                        // Same RefId matching as in the Buildings section. Device
                                        // nodes go under the latest Space.
                                        if (deviceListUsing != null)
                                        {
                                            foreach (DeviceWithGroupAddress w in deviceListUsing)
                                            {
                                                if (w.sRefId == xml.GetAttribute("RefId"))
                                                {
                                                    string sDeviceAddress1 = w.sName;
                                                    string s1 = string.Format("名称：{0}；值：{1}", sDeviceAddress1, "");
                                                    TreeNode tn1 = nodeArea.Nodes.Add(s1);

                                                    if (w.addresses != null)
                                                    {
                                                        foreach (GroupAddress tmpG in w.addresses)
                                                        {
                                                            tn1.Nodes.Add(tmpG.Address);
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string s1 = string.Format("名称：{0}；值：{1}", xml.GetAttribute("RefId"), "");
                                            nodeArea.Nodes.Add(s1);
                                        }
                                    }
                                    else
                                    {
                                        // Any other element ends the Locations pass.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                   
                }
            }
            catch (Exception)
            {

            }
        }

        //convert object to json
        public static string  ObjectToJson(object obj)
        {
            // Turns any object into a JSON string. On failure it shows the full exception text in
            // a message box and returns null.
            try
            {
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                // Json.NET with default settings, so the output has no indentation. This string is
                // the one returned.
                string s = JsonConvert.SerializeObject(obj);
                string ss = jsonSerializer.Serialize(obj);
                return s;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());               
                return null;
            }
        }

    }
}
