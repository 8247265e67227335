/*
 * Keeps a GVP project's zones, data boxes, modules, graphical-monitoring devices and Modbus spk
 * values in step with a server over HTTP. The class holds the working lists as public state: the
 * Read methods fill them from server replies, and the Upload, Modify, Delete and Create methods
 * serialize them to JSON. Those methods then AES-encrypt or compress the body, POST it with a
 * token to a URL built from UserHelper.Http_Url plus a query action, decompress the reply and
 * parse it as a ResponeMessage. Callers set entries in bIsNeedUpdate when a category changes.
 * UploadPorjectInformationToGvp checks flags 1 to 6 in a fixed order, and an upload that gets a
 * reply clears its own flag.
 */
using ZoneInfo = DeviceCommon.GVP.ZoneInfo;
using ZoneInfoUpload = DeviceCommon.GVP.ZoneInfoUpload;
using ModbusSpk = DeviceCommon.GVP.ModbusSpk;
using SpkTypeReply = DeviceCommon.GVP.SpkTypeReply;
using ValdaRix.DevicesEntity;
using ValdaRix.MessageEntity;
using ResponeMessage = DeviceCommon.GVP.ResponeMessage;
using CerSecHelper = ZalteRo.UserHelper;
using HookINCS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Holds mutable shared state with no locking, and several methods show modal MessageBox
    /// dialogs, so instances are used from the UI thread.
    /// </summary>
    public class GvpProjectInformation
    {
        #region 定义temp
        //一个工程
        public List<GvpProject> responeProject { get; set; }
        //一个数据盒子
        public List<DBox> powerBoxList { get; set; }
        //0：工程名称；1：位置信息;2：数据盒子;3：plc模块;4：功能信息;5：删除plc模块的guid；6:modbus指定设备的spky值
        //当数据需要更新的时候，该值对应的值就是true
        public Boolean[] bIsNeedUpdate = new Boolean[7];
        /// <summary>
        /// Zone list replaced wholesale by ReadAllAreaInformation; the root zone, identified by
        /// ParentZoneGuid "0", carries the project name used by ModifyProjectNameToGvpServer.
        /// </summary>
        public List<ZoneInfo> responeObjBackAreas { get; set; }
        /// <summary>
        /// Module list replaced by ReadAllModuleListFromServer and posted in full by
        /// UploadModuleInformationToGvpServer.
        /// </summary>
        public List<ModuleInfo> responeObjBackModules { get; set; }

        /// <summary>
        /// Device list filled and sorted by ReadAllFunctionListFromServer and posted in full by
        /// UploadFunctionsInformationToGvpServer.
        /// </summary>
        public List<GraphicalMonitoringDevicesUpload> responeObjBackFunction { get; set; }

        /// <summary>
        /// Device guids queued for deletion; they are joined into one comma-separated string, and
        /// the list is emptied only after the server answers with ReplyCode "Success".
        /// </summary>
        public List<String> deleteGuidList;
        /// <summary>
        /// Module guids queued for deletion, handled like deleteGuidList by
        /// DeleteModulesToGvpServer, which also clears flag 5 on success.
        /// </summary>
        public List<String> deleteGuidModuleList;

        /// <summary>
        /// Spk values that ReadModbusSpkFromServer appends to, one device at a time;
        /// UploadModbusFunctionsToGvpServer posts the whole list.
        /// </summary>
        public List<ModbusSpk> myModbusSpk { get; set; }

        #endregion

        /// <summary>
        /// Posts the entire zone list in one request to ZoneAddSameLevel. Returns false without any
        /// request when the list is null. Any exception from the network, decompression or parsing
        /// also returns false. Success requires ReplyMessage to equal "SUCCESSFUL" ignoring case.
        /// </summary>
        public bool UploadZoneInformationToGvpServer()
        {
            bool bIsSuccess = false;
            try
            {
                if (responeObjBackAreas != null)
                {
                    string jsonDataPost = JsonConvert.SerializeObject(responeObjBackAreas);
                    // This body is compressed with UserHelper.CompressString rather than
                    // AES-encrypted as the other requests are.
                    jsonDataPost = UserHelper.CompressString(jsonDataPost);
                    string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ZoneAddSameLevel", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
                    jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                    ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                    if (redBack != null)
                    {
                        // A null ReplyMessage throws here; the catch turns that into false.
                        bIsSuccess = redBack.ReplyMessage.ToUpper().Equals("SUCCESSFUL");
                    }
                }
                return bIsSuccess;
            }
            catch (Exception ex)
            {
                return bIsSuccess;
            }
        }

        /// <summary>
        /// Adds one zone under its parent via ZoneAddNextLevel. There is no try/catch, so network
        /// or parse exceptions reach the caller. Success requires ReplyMessage "ADD SUCCESSFULLY",
        /// ignoring case.
        /// </summary>
        public bool UploadZoneInformationToGvpServer(ZoneInfo tmp)
        {
            bool bIsSuccess = false;

            ZoneInfoUpload upload = new ZoneInfoUpload();
            // The DTO fields are shifted: NewZoneGuid takes the zone's own guid and ZoneGuid takes
            // its parent's. For example, a zone "B" under parent "A" is sent as NewZoneGuid=B,
            // ZoneGuid=A.
            upload.NewZoneGuid = tmp.ZoneGuid;
            upload.ZoneName = tmp.ZoneName;
            upload.ZoneGuid = tmp.ParentZoneGuid;

            string jsonDataPost = JsonConvert.SerializeObject(upload);
            jsonDataPost = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
            string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ZoneAddNextLevel", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
            jsonDataBack = UserHelper.DecompressString(jsonDataBack);
            ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
            if (redBack != null)
            {
                bIsSuccess = redBack.ReplyMessage.ToUpper().Equals("ADD SUCCESSFULLY");
            }
            return bIsSuccess;
        }

        /// <summary>
        /// Sends every zone in its own ZoneModify request and returns true only if each one
        /// succeeded. A null or empty list returns false, because bIsSuccess is only assigned
        /// inside the loop.
        /// </summary>
        public bool ModifyZoneInformationToGvpServerOneByOne()
        {
            bool bIsSuccess = false;
            try
            {
                if (responeObjBackAreas != null)
                {
                    // Once a zone fails this stays false, but the loop still sends the remaining
                    // zones. With three zones where the second fails, the results are true, false,
                    // true, all three are sent, and the method returns false.
                    bool bIsAllSuccess = true;
                    foreach (ZoneInfo s in responeObjBackAreas)
                    {
                        if (!ModifyZoneInformationToGvpServer(s)) bIsAllSuccess = false;
                        bIsSuccess = bIsAllSuccess;
                    }
                }
                return bIsSuccess;
            }
            catch (Exception ex)
            {
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 修改某一个区域的信息上服务器
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public bool ModifyZoneInformationToGvpServer(ZoneInfo tmp)
        {
            // Sends only ZoneGuid and ZoneName. Success requires ReplyCode "SUCCESS", ignoring
            // case; any exception yields false.
            bool bIsSuccess = false;
            try
            {
                JObject jsonClient = new JObject();
                jsonClient["ZoneGuid"] = tmp.ZoneGuid;
                jsonClient["ZoneName"] = tmp.ZoneName;
                string jsonDataPost = JsonConvert.SerializeObject(jsonClient);
                jsonDataPost = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
                string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ZoneModify", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
                jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                if (redBack != null)
                {
                    bIsSuccess = redBack.ReplyCode.ToUpper().Equals("SUCCESS");
                    // Flag 1 is cleared as soon as any reply parses, whatever ReplyCode holds. The
                    // aggregate upload therefore skips zones next time unless a caller sets the
                    // flag again.
                    bIsNeedUpdate[1] = false;
                }
                return bIsSuccess;
            }
            catch (Exception ex)
            {
                return bIsSuccess;
            }
        }

        /// <summary>
        /// Asks the server for the base spk data of one type and returns the deserialized reply as
        /// it is, which may be null if the reply body deserializes to nothing. If an exception
        /// occurs, the empty SpkTypeReply created at the start is returned instead.
        /// </summary>
        public SpkTypeReply GetModbusBaseSpkByType(int iType)
        {
            SpkTypeReply retValue = new SpkTypeReply();
            try
            {
                JObject jsonClient = new JObject();
                jsonClient["SpkType"] = iType;
                string jsonDataPost = JsonConvert.SerializeObject(jsonClient);
                jsonDataPost = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
                string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETORequest=GetModbusBaseSpk", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
                jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                retValue = JsonConvert.DeserializeObject<SpkTypeReply>(jsonDataBack);
                return retValue;
            }
            catch(Exception ex)
            {
                return retValue;
            }
        }

        /// <summary>
        /// Deletes all queued module guids in one ModuleListDelete request. A null or empty queue
        /// returns true without contacting the server. Only ReplyCode "Success", matched exactly
        /// with case, clears the queue and flag 5. Otherwise the guids stay queued and the method
        /// returns false.
        /// </summary>
        public bool DeleteModulesToGvpServer()
        {
            bool bIsSuccess = false;
            try
            {
                if (deleteGuidModuleList != null)
                {
                    String strGuid = "";
                    foreach (String s in deleteGuidModuleList)
                    {
                        // Guids are concatenated with a trailing comma each: ["a","b"] becomes
                        // "a,b," and then "a,b" after TrimEnd.
                        strGuid = strGuid + s + ",";
                    }
                    strGuid = strGuid.TrimEnd(',');
                    JObject jsonClient = new JObject();
                    jsonClient["ModuleGuidList"] = strGuid;
                    string str = JsonConvert.SerializeObject(jsonClient);
                    // The JSON is built before the count check, but an empty list never reaches
                    // the network and falls through to return true.
                    if (deleteGuidModuleList.Count > 0)
                    { 
                        strGuid = CerSecHelper.EncryptAes(str, CerSecHelper.AesKey);
                        string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ModuleListDelete", UserHelper.Http_Url), strGuid, HttpHelper.HttpVerb.POST, "");
                        jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                        ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                        if (redBack != null)
                        {
                            if (redBack.ReplyCode == "Success")
                            {
                                deleteGuidModuleList.Clear();
                                bIsNeedUpdate[5] = false;
                                bIsSuccess = true;
                            }
                        }
                        return bIsSuccess;
                    }
                }
                    return true;
            }
            catch (Exception ex)
            {
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 更改工程名称
        /// </summary>
        /// <returns></returns>
        public bool ModifyProjectNameToGvpServer()
        {
            // Renames the project by sending the first zone whose ParentZoneGuid is "0" to
            // ZoneUpdateProjectName. A missing zone list or root zone returns false with no
            // request. There is no try/catch, so exceptions propagate. Flag 0 is cleared on any
            // parsed reply.
            bool bIsSuccess = false;

            if (responeObjBackAreas != null)
            {
                ZoneInfo tmp = responeObjBackAreas.Find(p => p.ParentZoneGuid == "0"); 
                if (tmp != null)
                {
                    JObject jsonClient = new JObject();
                    jsonClient["ZoneGuid"] = tmp.ZoneGuid;
                    jsonClient["ZoneName"] = tmp.ZoneName;
                    string jsonDataPost = JsonConvert.SerializeObject(jsonClient);
                    jsonDataPost = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
                    string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ZoneUpdateProjectName", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
                    jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                    ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                    if (redBack != null)
                    {
                        bIsSuccess = redBack.ReplyCode.ToUpper().Equals("SUCCESS");
                        bIsNeedUpdate[0] = false;
                    }
                }
            }

                return bIsSuccess;
        }

        /// <summary>
        /// 将Device从服务器上删除并且将修改和新建过的上传到服务器上去保存
        /// </summary>
        /// <returns></returns>
        public bool UploadFunctionsInformationToGvpServer()
        {
            // Works in two phases. First it sends queued device deletions; their outcome only
            // decides whether deleteGuidList is emptied and never affects the return value. Then
            // it posts the whole device list. If the device list is null or empty the method
            // returns true, even when the deletion phase failed. There is no try/catch.
            bool bIsSuccess = false;
            if (deleteGuidList != null)
            {
                String strGuid = "";
                foreach (String s in deleteGuidList)
                {
                    strGuid = strGuid + s + ",";
                }
                strGuid = strGuid.TrimEnd(',');

                JObject jsonClient = new JObject();
                jsonClient["DeviceGuidList"] = strGuid;
                string str = JsonConvert.SerializeObject(jsonClient);
                if (deleteGuidList.Count > 0)
                {
                    strGuid = CerSecHelper.EncryptAes(str, CerSecHelper.AesKey);
                    string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=BasicDeviceListDelete", UserHelper.Http_Url), strGuid, HttpHelper.HttpVerb.POST, "");
                    jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                    ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                    if (redBack != null)
                    {
                        // Exact-case "Success" is required; any other reply leaves the guids
                        // queued for a later call.
                        if (redBack.ReplyCode == "Success") deleteGuidList.Clear();
                    }
                }
            }

            if (responeObjBackFunction != null && responeObjBackFunction.Count>0)
            {
                // The full device list is posted to BasicDeviceListUpdate, which covers both new
                // and edited devices in one request.
                string jsonDataPost = JsonConvert.SerializeObject(responeObjBackFunction);
                jsonDataPost = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
                string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=BasicDeviceListUpdate", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
                jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                if (redBack != null)
                {
                    // Success is judged by ReplyMessage, not ReplyCode, but the message box below
                    // appears for every parsed reply, successful or not.
                    bIsSuccess = redBack.ReplyMessage.ToUpper().Equals("ADD SUCCESSFULLY");
                    // ReplyCode is compared with the enum member's name, both upper-cased. On a
                    // match a localized text from the INI file replaces the server's message.
                    if (redBack.ReplyCode.ToUpper().Equals(ResponeEnumCode.XHDL_Water_Device_NameCongfict.ToString().ToUpper()))
                    {
                        // The INI value passed as yesText becomes the button caption through the
                        // hook in HookMessageBoxShow.
                        HookMessageBoxShow(CsConst.mstrINIDefault.IniReadValue("GVP", "00035", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, CsConst.mstrINIDefault.IniReadValue("NewIRDevice2", "00016", ""));
                    }
                    else
                    {
                        HookMessageBoxShow(redBack.ReplyMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, CsConst.mstrINIDefault.IniReadValue("NewIRDevice2", "00016", ""));
                    }

                    // Flag 4 is cleared after any parsed reply, even when bIsSuccess is false.
                    bIsNeedUpdate[4] = false;
                }
                return bIsSuccess;
            }
             return true;
        }

        /// <summary>
        /// 弹出消息框，并替换按钮上的文字
        /// </summary>
        public void HookMessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.Asterisk, string yesText = "", string noText = "", string cancelText = "", Action<DialogResult> handleResult = null)
        {
            // The hook must be installed before MessageBox.Show, because the caption rewrite
            // happens in the OnMessageBoxShow handler, which receives the dialog's window handle
            // once the box appears. Show is modal, so handleResult runs and the hook is removed
            // only after the user closes the box.
            Hook hook = new Hook();
            hook.OnMessageBoxShow += (s, mbe) =>
            {
                // Each caption is written only when its text is non-empty and GetDlgItem finds
                // that item, so buttons absent from this dialog are skipped. yesText is written to
                // both item 6 and item 1, so one string covers either of those buttons.
                IntPtr hWnd = mbe.hChildWnd;
                if (!string.IsNullOrEmpty(yesText) && Win32Api_Hook.GetDlgItem(hWnd, 6) != 0)
                {
                    Win32Api_Hook.SetDlgItemTextA(hWnd, 6, yesText);
                }
                if (!string.IsNullOrEmpty(noText) && Win32Api_Hook.GetDlgItem(hWnd, 7) != 0)
                {
                    Win32Api_Hook.SetDlgItemTextA(hWnd, 7, noText);
                }
                if (!string.IsNullOrEmpty(cancelText) && Win32Api_Hook.GetDlgItem(hWnd, 2) != 0)
                {
                    Win32Api_Hook.SetDlgItemTextA(hWnd, 2, cancelText);
                }
                if (!string.IsNullOrEmpty(yesText) && Win32Api_Hook.GetDlgItem(hWnd, 1) != 0)
                {
                    Win32Api_Hook.SetDlgItemTextA(hWnd, 1, yesText);
                }
            };
            hook.InstallMessageBoxHook();
            DialogResult result = MessageBox.Show(text, caption, buttons, icon);
            if (handleResult != null) handleResult(result);
            hook.UninstallMessageBoxHook();
        }

        /// <summary>
        /// Posts all accumulated spk values to updateSpk. A null or empty list returns true with no
        /// request. Only an exact-case ReplyCode "Success" clears flag 6 and returns true; any
        /// other reply or an exception returns false.
        /// </summary>
        public bool UploadModbusFunctionsToGvpServer()
        {
            bool bIsSuccess = false;
            try
            { 
                if (myModbusSpk != null)
                {
                    if (myModbusSpk.Count > 0)
                    {
                        string jsonDataPost = JsonConvert.SerializeObject(myModbusSpk);
                        // jsonDataBack first holds the encrypted request body and is then
                        // overwritten with the server's reply.
                        string jsonDataBack = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
                        jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=updateSpk", UserHelper.Http_Url), jsonDataBack, HttpHelper.HttpVerb.POST, "");
                        jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                        ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                        if (redBack != null)
                        {
                            if (redBack.ReplyCode == "Success")
                            {
                                bIsNeedUpdate[6] = false;
                                return true;
                            }
                        }
                        return bIsSuccess;
                    }
                    return true;
                }
                return true;
            }
            catch(Exception ex)
            {
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 将modules从服务器上删除并且将修改和新建过的上传到服务器上去保存
        /// </summary>
        /// <returns></returns>
        public bool UploadModuleInformationToGvpServer()
        {
            // Posts the whole module list to ModuleListUpdate. A null or empty list returns true
            // without a request. Success requires ReplyCode "SUCCESS", ignoring case. Flag 3 is
            // cleared on any parsed reply. An exception shows its message and returns false.
            bool bIsSuccess = false;
            try
            {
                if (responeObjBackModules != null && responeObjBackModules.Count>0)
                {
                    string jsonDataPost = JsonConvert.SerializeObject(responeObjBackModules);
                    jsonDataPost = CerSecHelper.EncryptAes(jsonDataPost, CerSecHelper.AesKey);
                    string jsonDataBack = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ModuleListUpdate", UserHelper.Http_Url), jsonDataPost, HttpHelper.HttpVerb.POST, "");
                    jsonDataBack = UserHelper.DecompressString(jsonDataBack);
                    ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsonDataBack);
                    if (redBack != null)
                    {
                        bIsSuccess = redBack.ReplyCode.ToUpper().Equals("SUCCESS");
                        bIsNeedUpdate[3] = false;
                    }
                    return bIsSuccess;
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return bIsSuccess;
            }
        }


        /// <summary>
        /// 读取服务器上这个项目的所有区域
        /// </summary>
        /// <param name="sZoneGuid"></param>
        /// <returns></returns>
        public List<ZoneInfo> ReadAllAreaInformation(string sZoneGuid)
        { 
            // Returns null unless the reply carries a ReplyObject; in that case
            // responeObjBackAreas is replaced and the same list is returned. The HTTP call sits
            // outside the try, so network exceptions reach the caller, while decode and parse
            // errors show a message box and return null.
            List<ZoneInfo> areaListInfo = null;
            JObject jsonClient = new JObject();
            jsonClient["ZoneGuid"] = sZoneGuid;
            string jsonString = JsonConvert.SerializeObject(jsonClient);
            jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
            String jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETORequest=ZoneListShow", UserHelper.Http_Url), null, HttpHelper.HttpVerb.POST, "");
            try
            {
                jsInformation = UserHelper.DecompressString(jsInformation);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                if (redBack != null)
                {
                    if (redBack.ReplyObject != null)
                    {
                        // ReplyObject is turned back into JSON text with ToString and then parsed
                        // as a list of ZoneInfo.
                        responeObjBackAreas = JsonConvert.DeserializeObject<List<ZoneInfo>>(redBack.ReplyObject.ToString());
                        areaListInfo = responeObjBackAreas;
                    }
                }
                return areaListInfo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return areaListInfo;
            }
        }


        /// <summary>
        /// 从服务器上读取这个项目的所有图形组态设备列表
        /// </summary>
        /// <returns></returns>
        public Boolean ReadAllFunctionListFromServer()
        {
            // Reads every device at once; the page fields are sent but PageShow "false" turns
            // paging off. Returns true even when the reply is null or has no ReplyObject, and
            // responeObjBackFunction then keeps its previous contents. Only decode, parse or sort
            // exceptions return false.
            Boolean bIsSuccess = false;
            JObject jsonClient = new JObject();
            jsonClient["PageSize"] = 10;
            jsonClient["CurrentPage"] = 0;
            jsonClient["PageShow"] = "false";  //false 表示就读全部的，不按页面读取
            string jsonString = JsonConvert.SerializeObject(jsonClient);
            jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
            String jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETORequest=GetBasicDeviceList", UserHelper.Http_Url), jsonString, HttpHelper.HttpVerb.POST, "");
            try
            {
                jsInformation = UserHelper.DecompressString(jsInformation);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                if (redBack != null)
                {
                    if (redBack.ReplyObject != null)
                    {
                        responeObjBackFunction = JsonConvert.DeserializeObject<List<GraphicalMonitoringDevicesUpload>>(redBack.ReplyObject.ToString());
                        // Sorts by ProtocolStyle ascending. Within style 1, shorter DeviceName
                        // comes first, then string CompareTo; "Dev9" (length 4) precedes "Dev10"
                        // (length 5), giving numeric order for names with a shared prefix. Other
                        // styles sort by Bus_SubnetID, then Bus_DeviceID, then Bus_Channel, so
                        // (1,2,3) precedes (1,3,0).
                        responeObjBackFunction.Sort(new Comparison<GraphicalMonitoringDevicesUpload>((p1, p2) =>
                        {
                            int x = 0;
                            if (p1.ProtocolStyle.CompareTo(p2.ProtocolStyle) < 0) x = -1;
                            else if (p1.ProtocolStyle.CompareTo(p2.ProtocolStyle) > 0) x = 1;
                            else
                            {
                                // Both ProtocolStyle values are equal by this point, so this only
                                // tests whether that shared style is 1.
                                if (p1.ProtocolStyle == 1 && p2.ProtocolStyle == 1)
                                {
                                    if (p1.DeviceName.Length == p2.DeviceName.Length)
                                    {
                                        // Equal-length, equal names leave x at 0, so such devices
                                        // keep no defined relative order.
                                        if (p1.DeviceName.CompareTo(p2.DeviceName) < 0) x = -1;
                                        if (p1.DeviceName.CompareTo(p2.DeviceName) > 0) x = 1;
                                    }
                                    else
                                    {
                                         if (p1.DeviceName.Length < p2.DeviceName.Length) x = -1;
                                        else if (p1.DeviceName.Length > p2.DeviceName.Length) x = 1;
                                    }
                                }
                                else
                                {
                                    if (p1.Bus_SubnetID.CompareTo(p2.Bus_SubnetID) < 0) x = -1;
                                    else if (p1.Bus_SubnetID.CompareTo(p2.Bus_SubnetID) > 0) x = 1;
                                    else
                                    {
                                        if (p1.Bus_DeviceID.CompareTo(p2.Bus_DeviceID) < 0) x = -1;
                                        else if (p1.Bus_DeviceID.CompareTo(p2.Bus_DeviceID) > 0) x = 1;
                                        else
                                            x = p1.Bus_Channel.CompareTo(p2.Bus_Channel);
                                    }
                                }
                            }
                            return x;
                        }
                        ));
                    }
                }
                bIsSuccess = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                bIsSuccess = false;
            }
            return bIsSuccess;
        }

        /// <summary>
        /// 从服务器上读模组列表
        /// </summary>
        /// <returns></returns>
        public bool ReadAllModuleListFromServer()
        {
            // The list is made non-null before the request, so a failed read still leaves an empty
            // list rather than null. A successful read replaces it entirely. Returns true only
            // when the reply carries a ReplyObject.
            bool bIsSuccess = false;
            try
            {
                if (responeObjBackModules == null) responeObjBackModules = new List<ModuleInfo>();
                JObject jsonClient = new JObject();
                jsonClient["PageSize"] = 10;
                jsonClient["CurrentPage"] = 0;
                jsonClient["PageShow"] = "false";  //false 表示就读全部的，不按页面读取
                string jsonString = JsonConvert.SerializeObject(jsonClient);
                jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
                string jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETORequest=GetModuleInfoList", UserHelper.Http_Url), jsonString, HttpHelper.HttpVerb.POST, "");
                jsInformation = UserHelper.DecompressString(jsInformation);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                if (redBack != null)
                {
                    if (redBack.ReplyObject != null)
                    {
                        bIsSuccess = true;
                        responeObjBackModules = JsonConvert.DeserializeObject<List<ModuleInfo>>(redBack.ReplyObject.ToString());
                    }
                }
                return bIsSuccess;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return bIsSuccess;
            }
        }
        
        public bool ReadModbusSpkFromServer(string sDeviceId)
        {
            bool bIsSuccess = false;
            try
            {
                // Results are appended with AddRange rather than replacing the list. Reading two
                // devices accumulates both, and reading the same device twice stores its values
                // twice. Returns true whenever a ReplyObject exists, even when it holds no items.
                if (myModbusSpk == null) myModbusSpk = new List<ModbusSpk>();
                JObject jsonClient = new JObject();
                jsonClient["DeviceGuid"] = sDeviceId;
                string jsonString = JsonConvert.SerializeObject(jsonClient);
                jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
                string jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETORequest=GetModbusSpkByDeviceId", UserHelper.Http_Url), jsonString, HttpHelper.HttpVerb.POST, "");
                jsInformation = UserHelper.DecompressString(jsInformation);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                if (redBack != null)
                {
                    if (redBack.ReplyObject != null)
                    {
                        bIsSuccess = true;
                        List<ModbusSpk> tmpSpkObject = JsonConvert.DeserializeObject<List<ModbusSpk>>(redBack.ReplyObject.ToString());
                        if (tmpSpkObject != null)
                        {
                            if (tmpSpkObject.Count>0) myModbusSpk.AddRange(tmpSpkObject);
                        }
                    }
                }
                return bIsSuccess;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 创建新的工程
        /// </summary>
        /// <returns></returns>
        public bool CreateNewProject()
        {
            // Sends each queued project in order to ZoneAddProjectName and stops at the first
            // reply that is null or not "SUCCESS", returning false; projects sent earlier have
            // already been created. An empty list returns false. A decode exception shows a
            // message and returns the result so far. With two projects where the first succeeds
            // and the second's reply fails to decode, the method returns true.
            bool bIsSuccess = false;
            if (responeProject == null) responeProject = new List<GvpProject>();

            for (int i = 0; i < responeProject.Count; i++)
            {
                GvpProject tmp = responeProject[i];
                JObject jsonClient = new JObject();
                jsonClient["ZoneName"] = tmp.ZoneName;
                jsonClient["ZoneGuid"] = tmp.ZoneGuid;
                string jsonString = JsonConvert.SerializeObject(jsonClient);
                jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
                String jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ZoneAddProjectName", UserHelper.Http_Url), jsonString, HttpHelper.HttpVerb.POST, "");
                try
                {
                    jsInformation = UserHelper.DecompressString(jsInformation);
                    ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                    if (redBack != null)
                    {
                        if (redBack.ReplyObject != null)
                        {
                            JObject jsonBack = JObject.Parse(redBack.ReplyObject.ToString());
                        }
                    }
                    // A null reply or a ReplyCode other than "SUCCESS" (ignoring case) ends the
                    // loop at once with false.
                    if (redBack == null || !redBack.ReplyCode.ToUpper().Equals("SUCCESS"))
                        return false;
                    bIsSuccess = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return bIsSuccess;
                }
            }
            return bIsSuccess;
        }

        public bool CreateNewDataBox()
        {
            // Mirrors CreateNewProject for data boxes via PowerBoxAddNew. An empty powerBoxList
            // returns false, so the aggregate upload fails if flag 2 is set with nothing queued.
            bool bIsSuccess = false;
            if (powerBoxList == null) powerBoxList = new List<DBox>();

            for (int i = 0; i < powerBoxList.Count; i++)
            {
                DBox tmp = powerBoxList[i];
                JObject jsonClient = new JObject();
                jsonClient["PowerBoxName"] = tmp.PowerBoxName;
                jsonClient["PowerBoxGuid"] = tmp.PowerBoxGuid;
                string jsonString = JsonConvert.SerializeObject(jsonClient);
                jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
                String jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=PowerBoxAddNew", UserHelper.Http_Url), jsonString, HttpHelper.HttpVerb.POST, "");
                try
                {
                    jsInformation = UserHelper.DecompressString(jsInformation);
                    ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                    if (redBack != null)
                    {
                        if (redBack.ReplyObject != null)
                        {
                            JObject jsonBack = JObject.Parse(redBack.ReplyObject.ToString());
                            // Flag 2 is cleared as soon as one box's reply carries a ReplyObject,
                            // before its ReplyCode is checked and before later boxes are sent.
                            bIsNeedUpdate[2] = false;
                        }
                    }
                    if (redBack == null || !redBack.ReplyCode.ToUpper().Equals("SUCCESS"))
                        return false;
                    bIsSuccess = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return bIsSuccess;
                }
            }
            return bIsSuccess;
        }


        /// <summary>
        /// 上传整体工程信息
        /// </summary>
        /// <returns></returns>
        public bool UploadPorjectInformationToGvp()
        {
            // Runs the flagged uploads in a fixed order. Flag 0 is not consulted here, so a
            // project rename happens only through a direct ModifyProjectNameToGvpServer call.
            Boolean bIsSuccess = true;
            try
            {
                // Steps 1 to 3 assign bIsSuccess rather than combining with it, so the last of
                // them that runs decides the gate. If zones fail but data boxes then succeed, the
                // gate passes.
                if (bIsNeedUpdate[1]) bIsSuccess = ModifyZoneInformationToGvpServerOneByOne();
                if (bIsNeedUpdate[2]) bIsSuccess = CreateNewDataBox();
                if (bIsNeedUpdate[3]) bIsSuccess = UploadModuleInformationToGvpServer();
                // A failure at this gate stops the run before device, module-deletion and spk
                // uploads, leaving flags 4 to 6 set.
                if (!bIsSuccess)
                {
                    MessageBox.Show("Upload failed");
                    return false;
                }
                // Steps 4 to 6 combine with &=, so each one that runs can only turn the result
                // false, and every flagged step still runs after an earlier failure.
                if (bIsNeedUpdate[4]) bIsSuccess &= UploadFunctionsInformationToGvpServer();
                if (bIsNeedUpdate[5]) bIsSuccess &= DeleteModulesToGvpServer();
                if (bIsNeedUpdate[6])
                {
                    bIsSuccess &= UploadModbusFunctionsToGvpServer();
                }
                return bIsSuccess;
            }
            catch
            {
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 删除区域
        /// </summary>
        /// <param name="tmpZone"></param>
        /// <returns></returns>
        public bool DeleteAreaInformation(ZoneInfo tmpZone)
        {
            // Shows the server's ReplyMessage and returns true whenever the reply decodes,
            // whatever the message says. Only decode or parse exceptions return false. The HTTP
            // call sits outside the try, so network exceptions propagate.
            JObject jsonClient = new JObject();
            jsonClient["ZoneGuid"] = tmpZone.ZoneGuid;
            string jsonString = JsonConvert.SerializeObject(jsonClient);
            jsonString = CerSecHelper.EncryptAes(jsonString, CerSecHelper.AesKey);
            string jsInformation = HttpHelper.requestJsonDataToServer_WithToken(string.Format("http://{0}/?RENVETOUpdate=ZoneDelete", UserHelper.Http_Url), jsonString, HttpHelper.HttpVerb.POST, "");
            try
            {
                jsInformation = UserHelper.DecompressString(jsInformation);
                ResponeMessage redBack = JsonConvert.DeserializeObject<ResponeMessage>(jsInformation);
                if (redBack != null)
                {
                    MessageBox.Show(redBack.ReplyMessage);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
