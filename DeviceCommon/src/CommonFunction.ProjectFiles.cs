/*
 * Loads, saves and compresses the data of a company project and its houses. OpenProjectDeviceList
 * fills a house's device list from one of two places. If the house row is flagged as already
 * imported, it reads the rows of a local database table through LoadDeviceListFromAccess.
 * Otherwise it reads JSON files under a per-company folder, trying several file names and backups
 * in turn, and then writes the result into the database so the next open takes the database route.
 * SaveAsCompanyProject and SaveOneCompanyProject write a whole company project by serializing the
 * top-level object, cutting off its closing brace and streaming each house into a hand-built
 * "ProjectStructList" array. Compress and Decompress pair GZip with Base64 for device text kept in
 * the database.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using CommonUserControl;
using System.Diagnostics;
using System.Text;
using DeviceCommon.DeviceConvert;
using myCustonForm;
namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// Fills project.myDeviceList from deviceTable rows, one device per row, and does so only
        /// while project.isLoadedFileFromLocal is false. It returns true only when the query
        /// returned at least one row, even if no row could be parsed. It returns false when the
        /// house is already flagged, when no rows came back, or when an exception reaches the outer
        /// catch.
        /// </summary>
        private static bool LoadDeviceListFromAccess(CompanyProject company, ProjectStruct project)
        {
            try
            {
                if (!project.isLoadedFileFromLocal)
                {
                    // Selects every column for this company and house; the loop below reads the
                    // device text from column index 3 of each row.
                    string strCommand = string.Format("select * from deviceTable where projectGuid='{0}' and houseGuid='{1}' ", company.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
                    DataModule.LocalDataOperate temp = new CommonUserControl.DataModule.LocalDataOperate();
                    temp.strCommand = strCommand;
                    temp.localDataOperateTypeTmp = DataModule.LocalDataOperateType.Command;
                    DataModule.SearchDataFunction(temp);
                    if (temp.list != null && temp.list.Count > 0)
                    {
                        // One temporary file path, named after the house GUID with ".device",
                        // serves every row. Each row overwrites the file, and it is deleted once
                        // after the loop.
                        string strDefaultTmp = CommonHelper.strDefaultHomeSavePath + "\\" + project.ProjectGuid.ToString() + ".device";
                        foreach (object[] objectTmp in temp.list)
                        {
                            if (objectTmp != null)
                            {
                                // Rows with fewer than four columns are skipped without any error.
                                if (objectTmp.Length >= 4)
                                {
                                    //解压
                                    if (!((string)objectTmp[3]).Contains("ReadedPages") && !((string)objectTmp[3]).Contains("DeviceChildNodeGuid") && !((string)objectTmp[3]).Contains("SubnetID"))
                                    {
                                        // Text that lacks any one of the three marker keys is
                                        // treated as GZip+Base64. If decoding throws, the row is
                                        // skipped by the continue and the remaining rows are still
                                        // processed.
                                        try
                                        {
                                            objectTmp[3] = Decompress((string)objectTmp[3]);
                                        }
                                        catch
                                        {
                                            continue;
                                        }
                                    }
                                    // The row is parsed only if all three marker keys are present
                                    // after the optional decompression, so text that decodes to
                                    // something else is dropped silently.
                                    if (((string)objectTmp[3]).Contains("ReadedPages") && ((string)objectTmp[3]).Contains("DeviceChildNodeGuid") && ((string)objectTmp[3]).Contains("SubnetID"))
                                    {
                                        bool isDMXJsonMark = false;
                                        // The presence of "DMXJsonMark" anywhere in the text
                                        // selects deserialization to DMX instead of DeviceBasic.
                                        if (((string)objectTmp[3]).Contains("DMXJsonMark"))
                                        {
                                            isDMXJsonMark = true;
                                        }
                                        // The text is written to disk and then parsed from a
                                        // stream rather than from the string. Before parsing, the
                                        // row's reference to the string is cleared and a
                                        // collection is requested, so the large string need not
                                        // stay alive while the objects are built.
                                        if (File.Exists(strDefaultTmp))
                                            File.Delete(strDefaultTmp);
                                        // Creating and closing the FileStream leaves an empty
                                        // file, which the StreamWriter then fills with the row
                                        // text.
                                        FileStream fsTmp = new FileStream(strDefaultTmp, FileMode.Create);
                                        fsTmp.Close();
                                        StreamWriter swTmp = new StreamWriter(strDefaultTmp);
                                        swTmp.Write((string)objectTmp[3]);
                                        swTmp.Close();
                                        objectTmp[3] = string.Empty;
                                        System.GC.Collect();
                                        // Any deserialization error is swallowed by the empty
                                        // catch below, so a malformed row simply adds no device.
                                        try
                                        {
                                            using (StreamReader streamReader = new StreamReader(strDefaultTmp))
                                            {
                                                using (JsonReader reader = new JsonTextReader(streamReader))
                                                {
                                                    if (isDMXJsonMark == true)
                                                    {
                                                        // The DMX path registers the same converters as the
                                                        // generic path except DeviceBasicConverter. Each
                                                        // converter that takes a GUID receives the house
                                                        // GUID.
                                                        JsonSerializer serializerTmp = new JsonSerializer();
                                                        serializerTmp.NullValueHandling = NullValueHandling.Ignore;
                                                        serializerTmp.Converters.Add(new FunctionBasicConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new ControlTargetsConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new SensorInfoConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new ACSlaveInfoConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new TemperatureSensorConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new LinkGatewayGroupAddressConverter());
                                                        DMX itemTmp = serializerTmp.Deserialize<DMX>(reader);
                                                        // A DMX result is added without the device-type
                                                        // check that the generic path applies.
                                                        if (itemTmp != null)
                                                            project.myDeviceList.Add(itemTmp);
                                                    }
                                                    else if (isDMXJsonMark == false)
                                                    {
                                                        JsonSerializer serializerTmp = new JsonSerializer();
                                                        serializerTmp.NullValueHandling = NullValueHandling.Ignore;
                                                        serializerTmp.Converters.Add(new DeviceBasicConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new FunctionBasicConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new ControlTargetsConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new SensorInfoConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new ACSlaveInfoConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new TemperatureSensorConverter(project.ProjectGuid));
                                                        serializerTmp.Converters.Add(new LinkGatewayGroupAddressConverter());
                                                        DeviceBasic itemTmp = serializerTmp.Deserialize<DeviceBasic>(reader);
                                                        if (itemTmp != null)
                                                        {
                                                            // Device types in this list are kept only in the
                                                            // isJALRITRO build or the test version. In any other
                                                            // build, such devices are dropped on load.
                                                            // OpenProjectDeviceList applies the same rule on
                                                            // line 389.
                                                            if (CsConst.OnlyCanBeSearchedForJalritroDeviceTypeList.Contains(itemTmp.DeviceType))
                                                            {
                                                                if (ControlCommonCscont.isJALRITRO || CsConst.isTestVersion)
                                                                {
                                                                    project.myDeviceList.Add(itemTmp);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                project.myDeviceList.Add(itemTmp);
                                                            }
                                                        }                                                      
                                                    }

                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        // The shared temporary file is removed after all rows, and a failure to
                        // delete it is ignored.
                        try
                        {
                            if (File.Exists(strDefaultTmp))
                                File.Delete(strDefaultTmp);
                        }
                        catch
                        {
                        }
                        temp = null;
                        try
                        {
                            // The loop runs backwards so that RemoveAt does not shift items not
                            // yet visited. Every VirtualDeviceBasic is passed to DeleteDeviceBasic
                            // and then taken out of the list.
                            for (int i = project.myDeviceList.Count - 1; i >= 0; i--)
                            {
                                if (project.myDeviceList[i] is VirtualDeviceBasic)
                                {
                                    DeleteDeviceBasic(company, project, project.myDeviceList[i]);
                                    project.myDeviceList.RemoveAt(i);
                                }
                            }

                            #region 如果主网关是动态搜索的 校验中继网关下虚拟的功能块及动态搜索到的功能块进行对比
                            GateWayCommon GateWayCommonTmp = GetProjectMasterGateway(project);
                            // The comparison below runs only when the house has a master gateway
                            // and that gateway was added by online search.
                            if (GateWayCommonTmp != null && GateWayCommonTmp.DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch)
                            {
                                for (int i = 0; i < GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Count; i++)
                                {
                                    GateWayCommon.AddDeviceDBBUSObjects AddDeviceDBBUSObjectsTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects[i];
                                    // An entry qualifies only if src is non-empty and not
                                    // "buspro", spk is non-empty, and attrs.net_id, attrs.dev_id
                                    // and attrs.channel are all non-empty strings.
                                    if (AddDeviceDBBUSObjectsTmp.src != null && AddDeviceDBBUSObjectsTmp.src != "" && AddDeviceDBBUSObjectsTmp.src != "buspro"
                                        && AddDeviceDBBUSObjectsTmp.spk != null && AddDeviceDBBUSObjectsTmp.spk != ""
                                        && AddDeviceDBBUSObjectsTmp.attrs.net_id != null && AddDeviceDBBUSObjectsTmp.attrs.net_id != ""
                                        && AddDeviceDBBUSObjectsTmp.attrs.dev_id != null && AddDeviceDBBUSObjectsTmp.attrs.dev_id != ""
                                        && AddDeviceDBBUSObjectsTmp.attrs.channel != null && AddDeviceDBBUSObjectsTmp.attrs.channel != "")
                                    {
                                        // The entry's sid must also appear in the gateway's
                                        // SidLists; when it does, the first matching sid object is
                                        // used.
                                        if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == AddDeviceDBBUSObjectsTmp.sid).Count() > 0)
                                        {
                                            GateWayCommon.sidObject sidObjectTmp = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == AddDeviceDBBUSObjectsTmp.sid).FirstOrDefault();
                                            VirtualDeviceBasic VirtualDeviceBasicTmp = null;
                                            // The entry's net_id and dev_id are parsed as hex
                                            // bytes, so "0A" gives 10. Invalid hex throws, and the
                                            // catch around the whole loop then ends the comparison
                                            // for all remaining entries.
                                            if (project.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.net_id, 16) && p.DeviceID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.dev_id, 16)).Count() > 0)
                                            {
                                                VirtualDeviceBasicTmp = project.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.net_id, 16) && p.DeviceID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.dev_id, 16)).FirstOrDefault();
                                            }
                                            // The gateway function is synced when no virtual
                                            // device exists at that address, or when that device
                                            // has no function whose LoopID equals the channel read
                                            // as hex ("1F" gives 31).
                                            if (VirtualDeviceBasicTmp == null || VirtualDeviceBasicTmp.myFunctionBasic.Where(p => p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() <= 0)
                                            {
                                                SysGatewayFunctionAndVirtualFunction(company, project, GateWayCommonTmp, AddDeviceDBBUSObjectsTmp, sidObjectTmp);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        catch { }
                        System.GC.Collect();
                        // Reached whenever the query returned rows, whether or not the gateway
                        // comparison completed.
                        return true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are written only to debug output, and the method then falls through to
                // return false.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return false;
        }

        #region searchHouse by area


        /// <summary>
        /// Returns the houseGuid text of a house in this company whose building, unit, floor and
        /// house numbers all match, or "" if none does. Null inputs become empty strings, and each
        /// single quote is doubled so that it stays inside the SQL string literal.
        /// </summary>
        public static string SearchHouseExit(CompanyProject company, string buildNo, string unitNo, string floorNo, string houseNo)
        {
            List<ProjectStruct> list = new List<ProjectStruct>();
            string strCommand = string.Format("select houseGuid from houseTable where projectGuid='{0}' and buildNo='{1}' and unitNo='{2}' and floorNo='{3}' and houseNo='{4}'", company.CompanyProjectGuid.ToString(), (buildNo ?? "").Replace("'", "''"), (unitNo ?? "").Replace("'", "''"), (floorNo ?? "").Replace("'", "''"), (houseNo ?? "").Replace("'", "''"));
            DataModule.LocalDataOperate temp = new CommonUserControl.DataModule.LocalDataOperate();
            temp.strCommand = strCommand;
            temp.localDataOperateTypeTmp = DataModule.LocalDataOperateType.Command;
            DataModule.SearchDataFunction(temp, false);
            if (temp.list != null && temp.list.Count > 0)
            {
                // Only the first column of the first row is used when several houses match.
                return temp.list[0].GetValue(0).ToString();
            }
            return "";
        }



        #endregion
        #region searchHouse by room no

        /// <summary>
        /// Returns true when any house row of this company has the given userId; the value is
        /// quoted the same way as in SearchHouseExit.
        /// </summary>
        public static bool SearchProjectExit(CompanyProject company, string userId, string com)
        {
            List<ProjectStruct> list = new List<ProjectStruct>();
            string strCommand = string.Format("select houseGuid from houseTable where projectGuid='{0}' and userId='{1}'", company.CompanyProjectGuid.ToString(), (userId ?? "").Replace("'", "''"));
            DataModule.LocalDataOperate temp = new CommonUserControl.DataModule.LocalDataOperate();
            temp.strCommand = strCommand;
            temp.localDataOperateTypeTmp = DataModule.LocalDataOperateType.Command;
            DataModule.SearchDataFunction(temp, false);
            if (temp.list != null && temp.list.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
        #region readSQlite
        /// <summary>
        /// Chooses the source of a house's devices from the isLoadedFromLocal column of its row.
        /// When that column is true, devices and templates come from the database and nothing is
        /// reinserted. Otherwise they come from JSON files, and the devices, templates and house
        /// are then inserted into the database and the flag is set. In both cases InsertProjectInfo
        /// runs and project.isLoadedFileFromLocal ends up true.
        /// </summary>
        public static void OpenProjectDeviceList(CompanyProject temp, ProjectStruct project)
        {
            bool isLoadFileByJson = false;
            bool isInstall = true;
            bool isLoadCommand = false;
            string strCommand = string.Format("select isLoadedFromLocal from houseTable where projectGuid='{0}' and houseGuid='{1}'", temp.CompanyProjectGuid.ToString(), project.ProjectGuid.ToString());
            DataModule.LocalDataOperate temp1 = new CommonUserControl.DataModule.LocalDataOperate();
            temp1.strCommand = strCommand;
            temp1.localDataOperateTypeTmp = DataModule.LocalDataOperateType.Command;
            DataModule.SearchDataFunction(temp1, false);
            // A missing row, an empty result or a false value in the first cell all lead to the
            // file route.
            if (temp1 != null && temp1.list != null && temp1.list.Count > 0 && Convert.ToBoolean(temp1.list[0].GetValue(0)))
            {
                isInstall = false;
                // The results of both loaders are ignored here; clearing isInstall is what keeps
                // the database rows from being rewritten.
                LoadDeviceListFromAccess(temp, project);
                LoadTemplatteListFromAccess(temp, project);
            }
            else
            {
                isLoadCommand = true;
                isLoadFileByJson = true;
            }
            if (isLoadFileByJson)
                System.GC.Collect();
            if (isLoadFileByJson == true)
            {
                bool isBackUpFileTmp = false;
                // Candidate files live in the company's folder. For building "1", unit "2", floor
                // "3" and house "301", the prefix is "(1-2-3-301)". The four candidates are
                // prefix+GUID, the same name with ".projbackup", the GUID alone, and the GUID with
                // ".projbackup".
                string Dir = CommonHelper.strDefaultHomeSavePath + "\\" + temp.CompanyProjectGuid.ToString();
                string strHouseTmp = "(" + project.buildNo + "-" + project.unitNo + "-" + project.floorNo + "-" + project.houseNo + ")";
                string Path = Dir + "\\" + strHouseTmp + project.ProjectGuid.ToString();
                string Path1 = Dir + "\\" + strHouseTmp + project.ProjectGuid.ToString() + ".projbackup";
                string Path2 = Dir + "\\" + project.ProjectGuid.ToString();
                string Path3 = Dir + "\\" + project.ProjectGuid.ToString() + ".projbackup";
                List<string> listPathTmp = new List<string>();
                string strPath = "";
                List<DeviceBasic> myListTmp1 = null;
                // Each pass picks a file, reads it and tries to parse it. When parsing throws, the
                // loop retries in backup mode with a candidate not yet tried, as recorded in
                // listPathTmp. It ends on a successful parse, when no file exists, or when the
                // same path is chosen twice in a row.
                while (true)
                {
                    // When none of the four candidates exists, the folder is scanned for files
                    // whose name without extension starts with the house prefix, skipping .bat and
                    // .hotelvoice. The newest file longer than 5 bytes is picked. If no file has
                    // the prefix, the loop ends with nothing loaded.
                    if (File.Exists(Path) == false && File.Exists(Path1) == false && File.Exists(Path2) == false && File.Exists(Path3) == false)
                    {
                        if (Directory.Exists(Dir))
                        {
                            string[] aaa = Directory.GetFiles(Dir);
                            if (aaa != null)
                            {
                                DateTime dTmp = new DateTime(1970, 1, 1);
                                bool noExit = true;
                                foreach (string cc in aaa)
                                {
                                    if (System.IO.Path.GetFileNameWithoutExtension(cc).StartsWith(strHouseTmp) && System.IO.Path.GetExtension(cc).ToLower() != ".bat" && System.IO.Path.GetExtension(cc).ToLower() != ".hotelvoice")
                                    {
                                        noExit = false;
                                        FileInfo tmp = new FileInfo(cc);
                                        if (tmp.Length > 5 && (tmp.LastWriteTime - dTmp).TotalSeconds > 0)
                                        {
                                            dTmp = tmp.LastWriteTime;
                                            Path = cc;
                                        }
                                    }
                                }
                                if (noExit)
                                    break;
                            }
                            else break;
                        }
                    }
                    else
                    {
                        // These three checks run in order. On the first pass each one moves on
                        // when the current path is missing, so the first existing file among Path,
                        // Path1, Path2 and Path3 wins. In backup mode each later match overwrites
                        // an earlier one, so the last existing candidate not yet tried wins.
                        if ((isBackUpFileTmp == false && System.IO.File.Exists(Path) == false) || (isBackUpFileTmp == true && System.IO.File.Exists(Path1) && listPathTmp.Contains(Path1)==false))
                        {
                            Path = Path1;
                        }
                        if ((!isBackUpFileTmp && !System.IO.File.Exists(Path)) || (isBackUpFileTmp && File.Exists(Path2) && listPathTmp.Contains(Path2)==false))
                        {
                            Path = Path2;
                        }
                        if ((!isBackUpFileTmp && !System.IO.File.Exists(Path)) || (isBackUpFileTmp && File.Exists(Path3)&& listPathTmp.Contains(Path3)==false))
                        {
                            Path = Path3;
                        }
                    }
                    // In backup mode, landing on the path that just failed means no untried
                    // candidate is left, so the loop stops.
                    if (isBackUpFileTmp && strPath == Path)
                    {
                        break;
                    }
                    // For RealEstate or Hotel projects, if another house object in the company
                    // shares this GUID, this house gets a new GUID and the company's
                    // LastModifyTime is updated. The file paths above were already built from the
                    // old GUID, but the converters below receive the new one.
                    if ((temp.projectType == "RealEstate" || temp.projectType == "Hotel") && temp.ProjectStructList.Where(p => p.ProjectGuid == project.ProjectGuid && p.Equals(project) == false).Count() > 0)
                    {
                        project.ProjectGuid = Guid.NewGuid();
                        temp.LastModifyTime = DateTime.Now;

                    }
                    if (!File.Exists(Path))
                        break;
                    listPathTmp.Add(Path);
                    // Each path is recorded as tried before it is read, so a retry never picks it
                    // again.
                    System.IO.FileStream fileStream = new System.IO.FileStream(Path, System.IO.FileMode.Open);
                    byte[] bytes = new byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);
                    fileStream.Close();

                    string body = Encoding.UTF8.GetString(bytes);
                    myListTmp1 = null;
                    try
                    {
                        // Malformed JSON throws here. The catch then records this path and
                        // switches to backup mode, and the loop tries the next candidate.
                        myListTmp1 = JsonConvert.DeserializeObject<List<DeviceBasic>>(body,
                           new Newtonsoft.Json.JsonConverter[]{
                                        new DeviceConvert.DeviceBasicConverter(project.ProjectGuid),
                                        new DeviceConvert.FunctionBasicConverter(project.ProjectGuid),
                                        new DeviceConvert.ControlTargetsConverter(project.ProjectGuid),
                                        new DeviceConvert.SensorInfoConverter(project.ProjectGuid),
                                        new DeviceConvert.ACSlaveInfoConverter(project.ProjectGuid),
                                        new DeviceConvert.TemperatureSensorConverter(project.ProjectGuid),
                                        new DeviceConvert.LinkGatewayGroupAddressConverter()
                           });
                        // A file that parses to an empty array falls back to the same path with
                        // ".projbackup" added. That file is used only if it is over 10 bytes and
                        // its text starts with "[" and ends with "]". Errors there are swallowed
                        // and leave the empty list. If the text parses to null, the Count access
                        // throws and leads to the retry branch instead.
                        if (myListTmp1.Count == 0 && File.Exists(Path + ".projbackup"))
                        {
                            try
                            {
                                FileInfo tmp1 = new FileInfo(Path + ".projbackup");
                                if (tmp1.Length > 10)
                                {
                                    System.IO.FileStream fileStream1 = new System.IO.FileStream(Path + ".projbackup", System.IO.FileMode.Open);
                                    bytes = new byte[fileStream1.Length];
                                    fileStream1.Read(bytes, 0, bytes.Length);
                                    fileStream1.Close();
                                    body = Encoding.UTF8.GetString(bytes);
                                    if (body.StartsWith("[") && body.EndsWith("]"))
                                    {
                                        myListTmp1 = JsonConvert.DeserializeObject<List<DeviceBasic>>(body,
                                           new Newtonsoft.Json.JsonConverter[]{
                                                        new DeviceConvert.DeviceBasicConverter(project.ProjectGuid),
                                                        new DeviceConvert.FunctionBasicConverter(project.ProjectGuid),
                                                        new DeviceConvert.ControlTargetsConverter(project.ProjectGuid),
                                                        new DeviceConvert.SensorInfoConverter(project.ProjectGuid),
                                                        new DeviceConvert.ACSlaveInfoConverter(project.ProjectGuid),
                                                        new DeviceConvert.TemperatureSensorConverter(project.ProjectGuid),
                                                        new DeviceConvert.LinkGatewayGroupAddressConverter()
                                           });
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                    }
                    catch
                    {
                        strPath = Path;
                        isBackUpFileTmp = true;
                        continue;
                    }
                    // Reaching this point means parsing did not throw, so the search loop ends
                    // even when the list is empty.
                    break;
                }

                // Only a non-empty result replaces the devices; otherwise the house's current list
                // is left as it was. isLoadingDeviceListFormFile stays true during RemoveAllDevice
                // and the re-adding, and false afterwards.
                if (myListTmp1 != null && myListTmp1.Count > 0)
                {
                    project.isLoadingDeviceListFormFile = true;
                    project.RemoveAllDevice();
                    foreach (DeviceBasic DeviceBasicTmp in myListTmp1)
                    {
                        // Every virtual device read from a file is forced to the VirtualAdd add
                        // type.
                        if (DeviceBasicTmp is VirtualDeviceBasic && DeviceBasicTmp.DeviceAddType != CommonEnum.DeviceAddType.VirtualAdd)
                            DeviceBasicTmp.DeviceAddType = CommonEnum.DeviceAddType.VirtualAdd;
                        // Device types on the restricted list are skipped unless the isJALRITRO
                        // build or the test version is active, the same rule
                        // LoadDeviceListFromAccess applies.
                        if (CsConst.OnlyCanBeSearchedForJalritroDeviceTypeList.Contains(DeviceBasicTmp.DeviceType))
                        {
                            if (ControlCommonCscont.isJALRITRO == false && CsConst.isTestVersion == false)
                            {
                                continue;
                            }
                        }
                        project.myDeviceList.Add(DeviceBasicTmp);
                    }
                    // Runs once, after all devices have been added.
                    AddProjectChangeAndSysGatewayspace(project);
                    // If the devices came from a retry rather than the first file chosen, the
                    // house is stamped as modified now.
                    if (isBackUpFileTmp)
                        project.LastModifyTime = DateTime.Now;
                    project.isLoadingDeviceListFormFile = false;
                }
            }

            // This runs on every file-route call, even when no file was found, and copies the
            // current devices, templates and house record into the database.
            if (isInstall)
            {
                InsertDeviceList(temp, project, true);
                InsertTemplate(temp, project);
                InsertHouse(temp, project, true);
            }
            InsertProjectInfo(false, temp);
            project.isLoadedFileFromLocal = true;
            // Setting the flag only on the file route makes the next open of this house take the
            // database route.
            if (isLoadCommand)
                UpdateProjectStructisLoadedFromLocal(temp, project);
        }


        #endregion
        /// <summary>
        /// Writes the whole company project as JSON to strPath. An empty or null path returns true
        /// without writing. The file is created if missing and truncated, and then appended to.
        /// Errors are logged and the method returns false.
        /// </summary>
        public static bool SaveAsCompanyProject(CompanyProject temp, string strPath)
        {
            if (strPath == null || strPath == "")
                return true;
            bool back = true;
            FileStream log;
            if (!File.Exists(strPath))
            {
                log = new FileStream(strPath, FileMode.Create);
                log.Close();
            }
            log = new FileStream(strPath, FileMode.Truncate, FileAccess.Write);
            log.Close();
            try
            {
                log = new FileStream(strPath, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(log);
                System.GC.Collect();

                JsonSerializerSettings settings = new JsonSerializerSettings();
                // The company object is serialized through LimitPropsContractResolver with
                // "ProjectStructList" named; the array under that key is then written by hand
                // below.
                settings.ContractResolver = new LimitPropsContractResolver(new string[]
                               {
                      "ProjectStructList"
                               });
                string jString = JsonConvert.SerializeObject(temp, settings);
                // Splices the text open for one more property: for {"a":1}, the insert gives
                // {"a":1,} and the cut gives {"a":1, so the next write continues the same object.
                jString = jString.Insert(jString.Length - 1, ",");
                jString = jString.Substring(0, jString.Length - 1);
                sw.Write(jString);
                sw.Write("\"ProjectStructList\":[");
                jString = "";
                // Each house is serialized on its own with default settings, so only one house's
                // text is held at a time. Commas go between items only, and the final "]}" closes
                // both the array and the outer object.
                for (int j = 0; j < temp.ProjectStructList.Count; j++)
                {
                    jString = "";
                    ProjectStruct tempTmp = temp.ProjectStructList[j];
                    jString = JsonConvert.SerializeObject(tempTmp);
                    sw.Write(jString);
                    if (j != temp.ProjectStructList.Count - 1)
                        sw.Write(",");
                    System.GC.Collect();
                }

                sw.Write("]}");
                sw.Close();
                log.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                back = false;
            }
            return back;
        }
        /// <summary>
        /// Saves the company project to ProjectSavePath in the same spliced format. It returns true
        /// at once when the path is empty, or while isSavingFile is set, so an overlapping call
        /// skips the save. The flag is cleared at the end on both success and failure. The company
        /// folder under the default home path is created if missing.
        /// </summary>
        public static bool SaveOneCompanyProject(CompanyProject temp)
        {
            if (temp.ProjectSavePath == null || temp.ProjectSavePath == "")
                return true;
            if (temp.isSavingFile)
                return true;
            // A save path containing ".projbackup" is redirected to a ".studioproj" file with the
            // same name in the same folder, so "C:\p\a.projbackup" becomes "C:\p/a.studioproj".
            if (temp.ProjectSavePath.Contains(".projbackup"))
                temp.ProjectSavePath = Path.GetDirectoryName(temp.ProjectSavePath) + "/" + Path.GetFileNameWithoutExtension(temp.ProjectSavePath) + ".studioproj";
            temp.isSavingFile = true;
            bool back = true;
            if (!Directory.Exists(CommonHelper.strDefaultHomeSavePath + "\\" + temp.CompanyProjectGuid.ToString()))
            {
                Directory.CreateDirectory(CommonHelper.strDefaultHomeSavePath + "\\" + temp.CompanyProjectGuid.ToString());
            }
            FileStream fileStream = null;
            StreamWriter streamWriter = null;
            try
            {
                if (!File.Exists(temp.ProjectSavePath))
                {
                    fileStream = new FileStream(temp.ProjectSavePath, FileMode.Create);
                    fileStream.Close();
                }
                // The current file is copied over strBackUPPath before it is truncated, so the
                // previous content survives at the backup path if the write below fails.
                File.Copy(temp.ProjectSavePath, temp.strBackUPPath, true);
                fileStream = new FileStream(temp.ProjectSavePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                // Opening with OpenOrCreate and then SetLength(0) empties the file before the new
                // text is written.
                fileStream.SetLength(0);
                streamWriter = new StreamWriter(fileStream);
                System.GC.Collect();
                // The autosave time is set before the company object is serialized.
                temp.LastAutoSaveTime = DateTime.Now;
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.ContractResolver = new LimitPropsContractResolver(new string[]
                               {
                      "ProjectStructList"
                               });
                string jString = JsonConvert.SerializeObject(temp,settings);
                jString = jString.Insert(jString.Length - 1, ",");
                jString = jString.Substring(0, jString.Length - 1);
                streamWriter.Write(jString);
                streamWriter.Write("\"ProjectStructList\":[");
                jString = "";
                for (int j = 0; j < temp.ProjectStructList.Count; j++)
                {
                    jString = "";
                    ProjectStruct tempTmp = temp.ProjectStructList[j];
                    // Unlike SaveAsCompanyProject, each house here is serialized with nulls
                    // omitted and with a LimitPropsContractResolver built from "myDeviceList",
                    // "GateWayCommonForHotelVoice" and false.
                    JsonSerializerSettings settings1 = new JsonSerializerSettings();
                    settings1.NullValueHandling = NullValueHandling.Ignore;
                    settings1.ContractResolver = new LimitPropsContractResolver(new string[]
                               {
                      "myDeviceList","GateWayCommonForHotelVoice"
                               },false);
                    jString = JsonConvert.SerializeObject(tempTmp, Formatting.None, settings1);
                    streamWriter.Write(jString);
                    if (j != temp.ProjectStructList.Count - 1)
                        streamWriter.Write(",");
                }

                streamWriter.Write("]}");
                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                back = false;
            }
            // The writer and stream are closed after the try on both paths; closing the writer
            // flushes the buffered text into the file.
            if (streamWriter != null)
                streamWriter.Close();
            if (fileStream != null)
                fileStream.Close();
            temp.isSavingFile = false;
            return back;
        }

        /// <summary>
        /// Converts the string to bytes with Encoding.Default, GZips them and returns Base64. The
        /// text survives the round trip through Decompress only when both sides use the same
        /// Encoding.Default.
        /// </summary>
        public static string Compress(string input)
        {
            // 字符串转bytes
            byte[] source = Encoding.Default.GetBytes(input);
            // bytes压缩封装基类
            byte[] data = Compress(source);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses Compress. Invalid Base64 or invalid GZip data throws; LoadDeviceListFromAccess
        /// catches this to skip the row.
        /// </summary>
        public static string Decompress(string input)
        {
            // 字符串转bytes
            byte[] source = Convert.FromBase64String(input);
             // bytes解压封装基类   
            byte[] data = Decompress(source);
        return Encoding.Default.GetString(data);
        }

        /// <summary>   
        /// bytes压缩封装基类    
        /// </summary>    
        /// <param name="inputBytes"></param>    
        /// <returns></returns>    
        public static byte[] Compress(byte[] inputBytes)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                // leaveOpen is true so that closing the GZip stream writes the remaining
                // compressed data and the footer without disposing outStream. ToArray taken before
                // the Close would miss that tail.
                using (GZipStream zipStream = new GZipStream(outStream, CompressionMode.Compress, true))
                {
                    zipStream.Write(inputBytes, 0, inputBytes.Length);
                    zipStream.Close();
                    return outStream.ToArray();
                }
            }
        }

        /// <summary>    
        /// bytes解压封装基类    
        /// </summary>    
        /// <param name="inputBytes"></param>    
        /// <returns></returns>    
        public static byte[] Decompress(byte[] inputBytes)
        {
            using (MemoryStream inputStream = new MemoryStream(inputBytes))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    // CopyTo holds the entire decompressed content in memory before it is
                    // returned.
                    using (GZipStream zipStream = new GZipStream(inputStream, CompressionMode.Decompress))
                    {
                        zipStream.CopyTo(outStream);
                        zipStream.Close();
                        return outStream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one house as JSON with nulls omitted, optionally pruning DMX scenes first. An
        /// empty or null path returns true without work. An existing file is deleted before
        /// serialization, so if serialization throws, no file is left and the method returns false.
        /// </summary>
        public static bool SaveOneProjectWithouEncrypt(ProjectStruct temp, string strPath, bool isCheckDMX = false)
        {
            bool back = true;
            try
            {

                if (strPath == null || strPath == "")
                    return true;
                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }
                if (isCheckDMX == true)
                {
                    //修复DMX一个区域 除了区域内灯 不能有场景
                    foreach (var device in temp.myDeviceList)
                    {
                        // For DMX devices of the 512-channel types with 48 areas, every zone from
                        // 48 down to 25 that has no dimmer loses all its scenes. Zones 1 to 24 are
                        // never touched.
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(device.DeviceType) && device is DMX && (device as DMX).TotalArea == 48)
                        {
                            for (int i = 48; i >= 25; i--)
                            {
                                if ((device as DMX).myLightDimmerList.Where(p => p.ZoneID == i).Count() <= 0)
                                {
                                    // ToList copies the matching scenes first, so removing them
                                    // does not modify the collection being enumerated.
                                    var listTmp = (device as DMX).myLightSceneClass.Where(p => p.ZoneID == i).ToList();
                                    if (listTmp != null && listTmp.Count > 0)
                                    {
                                        foreach (var item in listTmp)
                                        {
                                            (device as DMX).myLightSceneClass.Remove(item);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                string jString = JsonConvert.SerializeObject(temp, new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                FileStream fileStream = new FileStream(strPath, FileMode.Create);
                fileStream.Close();
                StreamWriter streamWriter = new StreamWriter(strPath);
                streamWriter.Write(jString);
                streamWriter.Close();
                jString = string.Empty;
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                back = false;
            }
            return back;

        }
        /// <summary>
        /// Calls project.AddGateWayCommonForMQTTGatewayPropertyChanged; OpenProjectDeviceList uses
        /// it after refilling the device list from a file.
        /// </summary>
        public static void AddProjectChangeAndSysGatewayspace(ProjectStruct project)
        {
            project.AddGateWayCommonForMQTTGatewayPropertyChanged();
        }

        /// <summary>
        /// Replaces User\Gateway.List under the application's startup folder with the gateway list
        /// as JSON. It returns false on any exception, including a missing User folder.
        /// </summary>
        public static bool SaveGateWayList(List<GateWayCommon> list)
        {
            bool back = true;
            try
            {
                string strJsonDir = Application.StartupPath + "\\User\\Gateway.List";
                if (File.Exists(strJsonDir))
                {
                    File.Delete(strJsonDir);
                }
                string jString = JsonConvert.SerializeObject(list);
                FileStream fileStream = new FileStream(strJsonDir, FileMode.Create);
                fileStream.Close();
                StreamWriter streamWriter = new StreamWriter(strJsonDir);
                streamWriter.Write(jString);
                streamWriter.Close();
                jString = "";
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                back = false;
            }
            return back;
        }
    }
}
