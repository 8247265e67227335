/*
 * Keeps a local copy of a GVP server's project in observable lists and moves it to and from the
 * server over HTTP. The project is made of zones, child nodes (sent as power boxes), modules,
 * functions and Modbus SPK items. Almost every call follows one path: build JSON, AES-encrypt it
 * to Base64, POST it through GVPHttpRequestFunction, optionally gunzip the Base64 reply in
 * DecompressString, then test ResponeMessage.ReplyCode. ReadDeviceConfig refills the lists in a
 * fixed order. SaveDeviceConfig pushes the per-item flags and the remove lists back, and clears
 * the flags when the server accepts them. GetCurrentGVPVersion must run before the others, because
 * it sets isNeedDecompressString and isNewGVPVersion, which decide how replies are decoded and
 * which login URL UserLogin calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Net.Sockets;
using static DeviceCommon.DeviceConvert.FunctionBasicConverter;

namespace DeviceCommon
{
    /// <summary>
    /// 图形化 GVP 设备
    /// </summary>
    [System.Serializable]
    public class GVP : DeviceBasic
    {
        /// <summary>
        /// Read-only view of _GVPJsonMark. It has no setter, so only Json.NET, writing to the
        /// private field during deserialization, can change the value.
        /// </summary>
        public string GVPJsonMark
        {
            get { return _GVPJsonMark; }
        }
        /// <summary>
        /// [JsonProperty] makes Json.NET write and read this private field, so every serialized GVP
        /// carries the "GVP" marker text alongside its public members.
        /// </summary>
        [JsonProperty]
        private string _GVPJsonMark = "GVP";
        /// <summary>
        /// Key text passed to EncryptAes for every request body. GetAesKey pads or cuts it to
        /// exactly 32 characters before turning it into key bytes.
        /// </summary>
        public readonly string AesKey = "AES_KEY_PLACEHOLDER";

        /// <summary>
        /// 是否需要解压服务器返回的字符串
        /// </summary>
        public bool isNeedDecompressString { get; set; } = true;

        private string _Login_UserName = "";
        private string _Login_UserPassword = "";
        private string _Http_Url = "";

        /// <summary>
        /// 楼宇列表
        /// Zone Level--1
        /// </summary>
        public ObservableCollection<BuildingStruct> myBuildingList = new ObservableCollection<BuildingStruct>();
        /// <summary>
        /// 功能列表
        /// Zone Level--3
        /// </summary>
        public ObservableCollection<GraphicalMonitoringDevicesUpload> myFunctionList = new ObservableCollection<GraphicalMonitoringDevicesUpload>();
        /// <summary>
        /// 需要删除的功能
        /// </summary>
        public List<GraphicalMonitoringDevicesUpload> FunctionRemoveList = new List<GraphicalMonitoringDevicesUpload>();
        /// <summary>
        /// 设备子节点
        /// Zone Level--4
        /// 1-节点
        /// </summary>
        public ObservableCollection<DeviceChildNode> myDeviceChildNodeList = new ObservableCollection<DeviceChildNode>();
        /// <summary>
        /// 需要删除的设备节点
        /// </summary>
        public List<DeviceChildNode> DeviceChildNodRemoveList = new List<DeviceChildNode>();
        /// <summary>
        /// 设备列表
        /// Zone Level--5
        /// 2-模块
        /// </summary>
        public ObservableCollection<GVPModuleInfo> myDeviceList = new ObservableCollection<GVPModuleInfo>();
        /// <summary>
        /// 需要删除的设备
        /// </summary>
        public List<GVPModuleInfo> DeviceRemoveList = new List<GVPModuleInfo>();
        /// <summary>
        /// modbus 功能列表
        /// </summary>
        public ObservableCollection<ModbusSpk> myModbusSpk = new ObservableCollection<ModbusSpk>();
        /// <summary>
        /// 与子模块对应的Spk数据
        /// </summary>
        public ObservableCollection<SpkTypeReplyWithModuleType> myModbusSpkType = new ObservableCollection<SpkTypeReplyWithModuleType>();

        /// <summary>
        /// 限定为1个节点
        /// </summary>
        [JsonIgnore]
        public DeviceChildNode UnallocatedDeviceChildNode = new DeviceChildNode();


        /// <summary>
        /// Subscribes to CollectionChanged on five of the observable lists. Items added later are
        /// then hooked for their own change events, and every list change is re-raised through the
        /// inherited NotifyPropertyChanged. myModbusSpkType is not wired.
        /// </summary>
        public GVP()
        {
            //指定如果属性列表有变化 则调用
            myBuildingList.CollectionChanged += MyBuildingList_CollectionChanged;
            //指定如果属性列表有变化 则调用
            myFunctionList.CollectionChanged += MyFunctionList_CollectionChanged;
            //指定如果属性列表有变化 则调用
            myDeviceChildNodeList.CollectionChanged += MyDeviceChildNodeList_CollectionChanged;
            //指定如果属性列表有变化 则调用
            myDeviceList.CollectionChanged += MyDeviceList_CollectionChanged;
            //Modbus 列表
            myModbusSpk.CollectionChanged += MyModbusSpk_CollectionChanged;
        }

        /// <summary>
        /// Modbus 项组改变 
        /// 必须订阅
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyModbusSpk_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //如果数据表新增
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // NewItems is read only inside the Add check. Only added items get subscribed, so
                // a Reset raised by Clear hooks nothing, and the replacement items arriving later
                // through Add are hooked then.
                foreach (var fun in e.NewItems)
                {
                    // The type test skips null entries and anything that isn't a ModbusSpk, so the
                    // cast below cannot fail.
                    if (fun != null && fun is ModbusSpk)
                    {
                        ((ModbusSpk)fun).PropertyChanged += MyModbusSpk_PropertyChanged;

                    }
                }
            }
            // This runs for every action, including Remove and Reset, with the list itself as
            // sender and an empty property name.
            NotifyPropertyChanged(myModbusSpk, "");
        }

        private void MyModbusSpk_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Prefixes the item's property name with "myModbusSpk_", so a listener on the GVP can
            // tell which list an edit came from. For example, a change to spkValue arrives as
            // "myModbusSpk_spkValue".
            NotifyPropertyChanged(sender, "myModbusSpk_" + e.PropertyName);
        }

        /// <summary>
        /// DeviceList 数据项组改变 
        /// 必须订阅
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyDeviceList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //如果数据表新增
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // GVPModuleInfo derives from DeviceBasic, whose PropertyChanged takes four
                // arguments, so the handler below uses that shape instead of
                // PropertyChangedEventArgs.
                foreach (var fun in e.NewItems)
                {
                    if (fun != null && fun is GVPModuleInfo)
                    {
                        ((GVPModuleInfo)fun).PropertyChanged += MyDeviceList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(myDeviceChildNodeList,"");
        }

        private void MyDeviceList_PropertyChanged(object objDevcieCatalog, object objFunctionBasic, object objDeviceBasic, string propertyname)
        {
            // Forwards the first two arguments and drops the third. The name gets the
            // "myDeviceList_" prefix.
            NotifyPropertyChanged(objDevcieCatalog, objFunctionBasic, "myDeviceList_" + propertyname);
        }

        private void MyDeviceChildNodeList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //如果数据表新增
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var fun in e.NewItems)
                {
                    // Only DeviceChildNode items are hooked. Nodes added while ReadDeviceChildNode
                    // runs therefore each raise an add notification.
                    if (fun != null && fun is DeviceChildNode)
                    {
                        ((DeviceChildNode)fun).PropertyChanged += myDeviceChildNodeList_PropertyChanged;
                        // Per-item notification with the node as sender. It fires once for each
                        // added node, before the list-level notification below.
                        NotifyPropertyChanged(fun, "Device_Node_Add");

                    }
                }
            }
            NotifyPropertyChanged(myDeviceChildNodeList, "");
        }

        private void myDeviceChildNodeList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Node edits arrive as "myDeviceChildNodeList_" plus the node's property name.
            NotifyPropertyChanged(sender, "myDeviceChildNodeList_" + e.PropertyName);
        }

        /// <summary>
        /// BuildingList 数据项组改变 
        /// 必须订阅
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyBuildingList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //如果数据表新增
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var fun in e.NewItems)
                {
                    // Unlike the device-node handler, this one raises the add notification before
                    // hooking the item. A listener reacting to
                    // "myBuildingList_CollectionChanged_Add" therefore sees the zone before its
                    // own edits are forwarded.
                    if (fun != null && fun is BuildingStruct)
                    {
                        NotifyPropertyChanged(fun, "myBuildingList_CollectionChanged_Add");
                        ((BuildingStruct)fun).PropertyChanged += MyBuildingList_PropertyChanged;
                    }
                }
            }
            // The list-level notice for zones passes null as sender, so listeners must identify it
            // by name alone.
            NotifyPropertyChanged(null, "myBuildingList_CollectionChanged");
        }

        /// <summary>
        /// BuildingStruct raises a three-argument change event: the object, the new value and the
        /// name. All three are forwarded with the name prefixed by "myBuildingList_".
        /// </summary>
        private void MyBuildingList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myBuildingList_" + propertyname);
        }

        private void MyFunctionList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //如果数据表新增
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var fun in e.NewItems)
                {
                    // Each added function gets a "myFunctionList_Add" notice with itself as
                    // sender, then is hooked for property edits.
                    if (fun != null && fun is GraphicalMonitoringDevicesUpload)
                    {
                        NotifyPropertyChanged(fun, "myFunctionList_Add");
						((GraphicalMonitoringDevicesUpload)fun).PropertyChanged += MyFunctionList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(myFunctionList, "");
        }

        private void MyFunctionList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Function edits, including the "KNXDataChanged" name raised by the KNX collections,
            // arrive here as "myFunctionList_" plus the original name.
            NotifyPropertyChanged(obj, propervalue,"myFunctionList_" + propertyname);
        }

        /// <summary>
        /// 当前用户名称
        /// </summary>
        public string Login_UserName { get { return _Login_UserName; } set { _Login_UserName = value; } }
        /// <summary>
        /// 当前用户密码
        /// </summary>
        public string Login_UserPassword { get { return _Login_UserPassword; } set { _Login_UserPassword = value; } }

        /// <summary>
        /// Http 令牌
        /// </summary>
        public string Login_UserGuid { get; set; }

        /// <summary>
        /// Holds ReplyMessage from the most recent failed server call. It is null when the reply
        /// couldn't be parsed, and it is never reset by a later success.
        /// </summary>
        public string Failed_Message { get; set; }

        /// <summary>
        /// 当前服务器
        /// </summary>
        public string Http_Url { get { return _Http_Url; } set { _Http_Url = value; } }
        /// <summary>
        /// 登录GVP后下发的Token
        /// </summary>
        public string Token_Value { get; set; }
        /// <summary>
        /// 是否新版的 GVP Server 
        /// </summary>
        public bool isNewGVPVersion { get; set; }
        /// <summary>
        /// 在程序运行期间更新的 是否有 Modbus
        /// </summary>
        public bool isHadModbus { get; set; }

        /// <summary>
        /// 当前 GVP 项目 Guid
        /// </summary>
        public Guid GVPProjectGuid { get; set; } = System.Guid.Empty;
        /// <summary>
        /// ReadZoneInfo sets this when the server returns no zones at all. SaveDeviceConfig then
        /// creates the project instead of renaming it.
        /// </summary>
        public bool isCreatProject { get; set; }



        #region GVP Server UI界面
        /// <summary>
        /// 非绑定属性-未分配楼层是否选中
        /// </summary>
        [JsonIgnore()]
        public bool isZoneUnallocateSelected { get; set; }
        /// <summary>
        /// 非绑定属性-未分配楼层 DragOver 状态
        /// </summary>
        [JsonIgnore()]
        public bool isUnallocatedNodeDragOver { get; set; }

        /// <summary>
        /// 清除所有Floor,Room,未分配Room等节点的选中状态
        /// </summary>
        public void SetAllZoneFloorRoomNodeUnSelected()
        {
            // Clears selection on the GVP itself, on every zone and on the unallocated-zone flag.
            // Device child nodes are left untouched.
            isSelected = false;
            // ToList takes a copy, so the ForEach walks a snapshot even if a selection change
            // alters the observable list.
            myBuildingList.ToList().ForEach(t => t.isSelected = false);
            isZoneUnallocateSelected = false;
        }
        /// <summary>
        /// 清除所有的子节点的选中状态
        /// </summary>
        public void SetAllDeviceChildNodeUnSelected()
        {
            // Clears selection on zones, the unallocated node, each catalog under it, the GVP
            // itself and every child node. Used when a child node, not a zone, becomes the focus.
            myBuildingList.ToList().ForEach(t => t.isSelected = false);
            UnallocatedDeviceChildNode.isSelected = false;
            UnallocatedDeviceChildNode.DeviceCatalogList.ForEach(t => t.isSelected = false);
            isSelected = false;
            foreach (DeviceChildNode childNode in myDeviceChildNodeList)
            {
                childNode.isSelected = false;
            }
        }
        #endregion

        /// <summary>
        ///  创建新的项目
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public bool CreateNewProject(CompanyProject project)
        {
            // The project's name and Guid are sent as zone fields. The server treats the project
            // as the top zone, which ReadZoneInfo later finds by its parent Guid of "0" or empty.
            JObject exObj = new JObject();
            exObj.Add("ZoneName", project.communityName);
            // GVPProjectGuid must already be set. SaveDeviceConfig assigns a new Guid when it is
            // still empty before calling here.
            exObj.Add("ZoneGuid", GVPProjectGuid);

            string json = JsonConvert.SerializeObject(exObj);
            // The body travels as Base64 text of AES ciphertext, not as raw JSON, even though the
            // request header declares application/json.
            json = EncryptAes(json, AesKey);
            // isLogin false makes GVPHttpRequestFunction send Token_Value as the Authorization
            // header, so a login must have succeeded first.
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ZoneAddProjectName", Http_Url), json, HttpVerb.POST, false);
            // When isNeedDecompressString is true, the reply is Base64 of gzip data. On any
            // decoding failure DecompressString returns an empty string, which deserializes to
            // null and takes the failure branch.
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // ReplyCode is compared after ToUpper, so "Success", "success" and "SUCCESS" all count
            // as success.
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode.ToUpper() == "SUCCESS")
            {
                return true;
            }
            else
            {
                // The null-conditional keeps this line from throwing when the reply couldn't be
                // parsed. Failed_Message then becomes null.
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 修改项目名称
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public bool ModifyProjectName(CompanyProject project)
        {
            // Same request shape as CreateNewProject but on the ZoneUpdateProjectName endpoint.
            // The server must already know GVPProjectGuid, so this is used when isCreatProject is
            // false.
            JObject exObj = new JObject();
            exObj.Add("ZoneGuid", GVPProjectGuid);
            exObj.Add("ZoneName", project.communityName);

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ZoneUpdateProjectName", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode.ToUpper() == "SUCCESS")
            {
                return true;
            }
            else
            {
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 读取GVP子节点信息
        /// </summary>
        /// <returns></returns>
        public bool ReadDeviceChildNode()
        {
            JObject exObj = new JObject();
            // Asks for page 0 with a page size of int.MaxValue, so one page covers every row.
            // ReadFunctionList and ReadDeviceList send the same three fields.
            exObj.Add("PageSize", int.MaxValue);
            exObj.Add("CurrentPage", 0);
            exObj.Add("PageShow", "false");

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=GetPowerBoxList", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ret != null && ret.ReplyCode != null && ret.ReplyCode.ToUpper() == "SUCCESS")
            {
                // Both lists are cleared only after a successful reply, so a failed read leaves
                // the previous local nodes and pending deletions in place.
                myDeviceChildNodeList.Clear();
                DeviceChildNodRemoveList.Clear();
                // ReplyObject is typed as object. ToString turns the JSON token Json.NET stored
                // there back into text for a second, typed deserialization.
                List<GVPDeviceNode> nlist = JsonConvert.DeserializeObject<List<GVPDeviceNode>>(ret.ReplyObject.ToString());
                if (nlist != null)
                {
                    foreach (var node in nlist)
                    {
                        DeviceChildNode nnn = new DeviceChildNode();
                        nnn.Name = node.PowerBoxName;
                        Guid ng = Guid.Empty;
                        // A Guid that fails to parse leaves ng as Guid.Empty. Such a node is kept,
                        // with an empty Guid.
                        Guid.TryParse(node.PowerBoxGuid, out ng);
                        nnn.DeviceChildNodeGuid = ng;
                        // Adding runs MyDeviceChildNodeList_CollectionChanged, which hooks the
                        // node and raises "Device_Node_Add" once for each node read.
                        myDeviceChildNodeList.Add(nnn);
                    }
                }
                return true;
            }
            else
            {
                Failed_Message = ret?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool CreateDeviceChildNode(DeviceChildNode node)
        {
            JObject exObj = new JObject();
            exObj.Add("PowerBoxName", node.Name);
            // The node's Guid is created on the client and sent as PowerBoxGuid. The server stores
            // it as given, so later modify and delete calls can refer to the same Guid.
            exObj.Add("PowerBoxGuid", node.DeviceChildNodeGuid.ToString());

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=PowerBoxAddNew", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode.ToUpper() == "SUCCESS")
            {
                // On success both flags are cleared, so the next SaveDeviceConfig won't send this
                // node again as new or modified.
                node.isNewAdd = false;
                node.isModify = false;
                return true;
            }
            else
            {
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 修改子节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool ModifyDeviceChildNode(DeviceChildNode node)
        {
            JObject exObj = new JObject();
            exObj.Add("PowerBoxName", node.Name);
            exObj.Add("PowerBoxGuid", node.DeviceChildNodeGuid.ToString());

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=PowerBoxModify", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode.ToUpper() == "SUCCESS")
            {
                // Only isModify is cleared, since a node reaching this call is already known to
                // the server.
                node.isModify = false;
                return true;
            }
            else
            {
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 删除子节点
        /// </summary>
        /// <returns></returns>
        public bool DeletDeviceChildNode()
        {
            // Builds a comma-separated list. Two queued nodes with Guids A and B give "A,B," and,
            // after TrimEnd, "A,B". An empty queue gives an empty string, which SaveDeviceConfig
            // avoids by checking Count first.
            string guids = "";
            foreach (var node in DeviceChildNodRemoveList)
            {
                guids += node.DeviceChildNodeGuid.ToString() + ",";
            }
            guids = guids.TrimEnd(',');
            JObject exObj = new JObject();
            exObj.Add("PowerBoxGuidList", guids);

            string json = JsonConvert.SerializeObject(exObj);
            // The guids variable is reused to hold the encrypted body. From here on it no longer
            // contains the Guid list.
            guids = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=PowerBoxDelete", Http_Url), guids, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // Here ReplyCode must equal "Success" exactly. The calls that use ToUpper also accept
            // other casings.
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode == "Success")
            {
                // The pending-deletion queue is emptied only after the server confirms the whole
                // batch. A failure keeps every entry for the next save.
                DeviceChildNodRemoveList.Clear();
                return true;
            }
            else
            {
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 删除楼层
        /// </summary>
        /// <param name="tmpZone"></param>
        /// <returns></returns>
        public bool DeletBuildingStruct(BuildingStruct tmpZone)
        {
            JObject exObj = new JObject();
            // Only the zone's own Guid is sent. What happens to its children or to functions
            // placed in it is decided on the server.
            exObj.Add("ZoneGuid", tmpZone.BuildingGuid);

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ZoneDelete", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // A reply of "GUIDNOTEXIST" is also accepted, so deleting a zone the server no longer
            // has still counts as done. SaveDeviceConfig can then drop it from the local list.
            if (ret != null && ret.ReplyCode != null && (ret.ReplyCode.ToUpper() == "SUCCESS" || ret.ReplyCode.ToUpper() == "GUIDNOTEXIST"))
            {
                return true;
            }
            else
            {
                Failed_Message = ret?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 添加楼层
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public bool AddBuildingStruct(BuildingStruct tmp)
        {
            ZoneInfoUpload sendinfo = new ZoneInfoUpload();
            // NewZoneGuid is the client-made Guid of the zone being created, and ZoneGuid names
            // its parent. For example, a room under a floor sends the floor's Guid as ZoneGuid.
            sendinfo.NewZoneGuid = tmp.BuildingGuid.ToString();
            // The zone's display name is kept in BuildingStruct.Room and sent as ZoneName.
            // ReadZoneInfo maps it back the same way.
            sendinfo.ZoneName = tmp.Room;
            sendinfo.ZoneGuid = tmp.ParentGuid.ToString();

            string json = JsonConvert.SerializeObject(sendinfo);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ZoneAddNextLevel", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage retjsonObj = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (retjsonObj != null && retjsonObj.ReplyCode != null && retjsonObj.ReplyCode.ToUpper() == "SUCCESS")
            {
                // Clearing both flags keeps a zone just created from also being sent as a rename
                // on the next save.
                tmp.isNewAdd = false;
                tmp.isModify = false;
                return true;
            }
            else
            {
                Failed_Message = retjsonObj?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 修改楼层名
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public bool ModifyBuildingStructName(BuildingStruct tmp)
        {
            JObject exObj = new JObject();
            // The Guid goes out as a string here, while DeletBuildingStruct passes the Guid value
            // and Json.NET writes its string form.
            exObj.Add("ZoneGuid", tmp.BuildingGuid.ToString());
            exObj.Add("ZoneName", tmp.Room);

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ZoneModify", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage retjsonObj = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // Equals("SUCCESS") after ToUpper accepts any casing, the same as the == tests
            // elsewhere.
            if (retjsonObj != null && retjsonObj.ReplyCode != null && retjsonObj.ReplyCode.ToUpper().Equals("SUCCESS"))
            {
                tmp.isModify = false;
                return true;
            }
            else
            {
                Failed_Message = retjsonObj?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 读取空间（楼层）信息
        /// </summary>
        /// <returns></returns>
        public bool ReadZoneInfo()
        {
            // No body is sent: with null jsonData, GVPHttpRequestFunction leaves ContentLength at
            // 0 and skips the request stream.
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=ZoneListShow", Http_Url), null, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // Success here means only that a reply parsed. ReplyCode is not checked, so a server
            // error message with no ReplyObject still returns true and leaves the zone list
            // unchanged.
            if (ret != null)
            {
                if (ret.ReplyObject != null)
                {
                    // The zone list is cleared only when ReplyObject is present. The Reset this
                    // raises does not hook anything, but every zone added below is hooked by the
                    // Add handler.
                    myBuildingList.Clear();
                    List<ZoneInfo> dr = JsonConvert.DeserializeObject<List<ZoneInfo>>(ret.ReplyObject.ToString());
                    // An empty zone list means the server has no project. The Guid is reset and
                    // isCreatProject makes the next save create one.
                    if (dr == null || dr.Count <= 0)
                    {
                        GVPProjectGuid = System.Guid.Empty;
                        isCreatProject = true;
                    }
                    else
                    {
                        isCreatProject = false;
                        foreach (var t in dr)
                        {
                            // A zone whose parent is "0" or empty is the project itself. For
                            // example, {ZoneGuid:"G1", ParentZoneGuid:"0"} sets GVPProjectGuid to
                            // G1 and adds nothing, while {ZoneGuid:"G2", ParentZoneGuid:"G1"}
                            // becomes a BuildingStruct with parent G1.
                            if (t.ParentZoneGuid == "0" || t.ParentZoneGuid == "")
                            {
                                //PID= 0 代表项目本身
                                Guid projectGuid = System.Guid.Empty;
                                // If the project's Guid fails to parse, GVPProjectGuid keeps its
                                // previous value, which after the reset above is Guid.Empty.
                                if(System.Guid.TryParse(t.ZoneGuid, out projectGuid))
                                {
                                    GVPProjectGuid = projectGuid;
                                }
                            }
                            else
                            {
                                //无上限节点
                                BuildingStruct bs = new BuildingStruct();
                                Guid gNodeGvp = Guid.Empty;
                                // Each Guid is assigned only if it parses, so a bad value leaves
                                // the BuildingStruct's own default in place. The same temporary is
                                // reused for both fields.
                                if (System.Guid.TryParse(t.ZoneGuid, out gNodeGvp))
                                    bs.BuildingGuid = gNodeGvp;
                                if (System.Guid.TryParse(t.ParentZoneGuid, out gNodeGvp))
                                    bs.ParentGuid = gNodeGvp;
                                bs.Room = t.ZoneName;

                                // Zones of every depth go into one flat list, with ParentGuid
                                // linking each zone to its parent.
                                myBuildingList.Add(bs);
                            }
                        }
                    }
                }
                return true;
            }
            else return false;
        }
        /// <summary>
        /// 读取版本信息
        /// </summary>
        /// <returns></returns>
        public string GetCurrentGVPVersion()
        {
            // The CheckOnline reply is parsed as plain JSON without DecompressString, because this
            // call is what decides whether decompression is needed.
            string Lastres = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=CheckOnline", Http_Url), "", HttpVerb.POST, false);
            try
            {
                // Any parse or conversion failure lands in the catch and returns the raw reply.
                // isNewGVPVersion may already be true at that point.
                JObject res = JObject.Parse(Lastres);
                if (res != null && res["ReplyObject"] != null && res["ReplyObject"]["GVPServerVersion"] != null)
                {
                    // The presence of a GVPServerVersion field alone marks the server as the newer
                    // kind, which switches UserLogin to the BUSAPPLogin endpoint.
                    isNewGVPVersion = true;
                    string ver = res["ReplyObject"]["GVPServerVersion"].ToString();
                    // All 'v' characters are removed, then the version must split into exactly
                    // three parts. Otherwise isNeedDecompressString keeps its previous value,
                    // which starts as true.
                    if (ver.Contains("v"))
                    {
                        ver = ver.Replace("v", "");
                        string[] vers = ver.Split('.');
                        if (vers.Length == 3)
                        {
                            // Replies are plain text from version 2.2.25 on. "v3.0.0" gives major
                            // 3 > 2, so false. "v2.3.1" gives minor 3 > 2, so false. "v2.2.25"
                            // gives patch 25 >= 25, so false. "v2.2.24" and "v2.1.9" fall through
                            // to true.
                            if (Convert.ToInt32(vers[0]) > 2)
                            {
                                isNeedDecompressString = false;
                            }
                            else if (Convert.ToInt32(vers[0]) == 2 && Convert.ToInt32(vers[1]) > 2)
                            {
                                isNeedDecompressString = false;
                            }
                            else if (Convert.ToInt32(vers[0]) == 2 && Convert.ToInt32(vers[1]) == 2 && Convert.ToInt32(vers[2]) >= 25)
                            {
                                isNeedDecompressString = false;
                            }
                            else
                            {
                                isNeedDecompressString = true;
                            }
                        }
                    }
                    // ModbusEnable is looked for by substring in the serialized ReplyObject. If
                    // found, 0 disables Modbus handling and any other number enables it; if
                    // absent, isHadModbus keeps its old value.
                    if (res["ReplyObject"].ToString().Contains("ModbusEnable"))
                    {
                        if (Convert.ToInt16(res["ReplyObject"]["ModbusEnable"].ToString()) == 0)
                        {
                            isHadModbus = false;
                        }
                        else
                        {
                            isHadModbus = true;
                        }
                    }
                    // Returns an empty string on success, so callers can treat any non-empty
                    // result as the raw error text from the server, or as empty when the request
                    // itself failed.
                    return "";
                }
                else
                {
                    return Lastres;
                }
            }
            catch
            {
                return Lastres;
            }
        }

        /// <summary>
        /// 删除功能
        /// </summary>
        /// <returns></returns>
        public bool DeleteFunction()
        {
            string guids = "";
            foreach (var deleteDev in FunctionRemoveList)
            {
                // DeviceGuid is already a string, so each queued function contributes its Guid
                // text followed by a comma.
                guids += deleteDev.DeviceGuid + ",";
            }
            guids = guids.TrimEnd(',');
            JObject exObj = new JObject();
            exObj.Add("DeviceGuidList", guids);

            string json = JsonConvert.SerializeObject(exObj);
            guids = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=BasicDeviceListDelete", Http_Url), guids, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // Exact "Success" is required here, as in the other batch deletions.
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode == "Success")
            {
                //删除设备列表 
                for (int i = myFunctionList.Count - 1; i >= 0; i--)
                {
                    if (myFunctionList[i].NewAddOrNeedDelete == 1)
                        myFunctionList.RemoveAt(i);
                }
                // Emptied only after the server accepts the batch, the same as the other remove
                // queues.
                FunctionRemoveList.Clear();
                return true;
            }
            else
            {
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 上传设备功能列表
        /// </summary>
        /// <returns></returns>
        public bool AddOrUpdateFunction()
        {
            List<GVPFunctionForUpload> devlist = new List<GVPFunctionForUpload>();
            foreach (var dev in myFunctionList)
            {
                // NewAddOrNeedDelete 2 marks a function created locally. Those and any edited
                // function are sent together in one list; the rest are skipped.
                if (dev.NewAddOrNeedDelete == 2 || dev.isModify)
                {
                    // Mapper copies every same-named property except the five it excludes.
                    // DeviceGuid and the three KNX arrays are therefore filled in by hand below.
                    GVPFunctionForUpload newFun = Mapper<GVPFunctionForUpload, GraphicalMonitoringDevicesUpload>(dev);
                    newFun.DeviceGuid = dev.DeviceGuid.ToString();
                    // A null or empty name is replaced with two spaces, so the server always
                    // receives a non-empty DeviceName.
                    if (newFun.DeviceName == null || newFun.DeviceName == "")
                        newFun.DeviceName = "  ";
                    // The KNX data are ObservableCollection<byte> fields locally and byte arrays
                    // on the wire. ToArray takes a copy of the current bytes.
                    if (dev.KNX_DataType != null)
                        newFun.KNX_DataType = dev.KNX_DataType.ToArray();
                    if (dev.KNX_FeedbackAddress != null)
                        newFun.KNX_FeedbackAddress = dev.KNX_FeedbackAddress.ToArray();
                    if (dev.KNX_GroupAddress != null)
                        newFun.KNX_GroupAddress = dev.KNX_GroupAddress.ToArray();
                    devlist.Add(newFun);
                }
            }

            // If nothing qualified, an empty JSON array is still sent. SaveDeviceConfig avoids
            // this by counting flagged functions first.
            string json = JsonConvert.SerializeObject(devlist);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=BasicDeviceListUpdate", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ee != null && ee.ReplyCode != null && ee.ReplyCode.ToUpper() == "SUCCESS")
            {
                // Every function, not only the ones sent, has both flags reset. A function flagged
                // 1 but not yet deleted would lose that mark, which is why SaveDeviceConfig runs
                // DeleteFunction before this.
                foreach (var dev in myFunctionList)
                {
                    dev.isModify = false;
                    dev.NewAddOrNeedDelete = 0;
                }
                return true;
            }
            else
            {
                Failed_Message = ee?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 读取功能
        /// </summary>
        /// <returns></returns>
        public bool ReadFunctionList()
        {
            JObject exObj = new JObject();
            exObj.Add("PageSize", int.MaxValue);
            exObj.Add("CurrentPage", 0);
            exObj.Add("PageShow", "false");

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=GetBasicDeviceList", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // Requires an exact "Success". Both local lists are replaced only in that case.
            if (ret != null && ret.ReplyCode != null && ret.ReplyCode == "Success")
            {
                myFunctionList.Clear();
                FunctionRemoveList.Clear();
                List<GVPFunctionForUpload> dr = JsonConvert.DeserializeObject<List<GVPFunctionForUpload>>(ret.ReplyObject.ToString());
                if (dr != null)
                {
                    foreach (GVPFunctionForUpload t in dr)
                    {
                        // Mapper skips DeviceGuid, so it is set explicitly. DeviceType is assigned
                        // again even though the name-based copy already covers it.
                        GraphicalMonitoringDevicesUpload tmpdev = Mapper<GraphicalMonitoringDevicesUpload, GVPFunctionForUpload>(t);
                        tmpdev.DeviceGuid = t.DeviceGuid;
                        tmpdev.DeviceType = t.DeviceType;
                        // The KNX collections are filled by Add, one byte at a time. Each Add
                        // raises "KNXDataChanged" through the function's own handler, before the
                        // function is in myFunctionList.
                        if (t.KNX_DataType != null)
                        {
                            foreach (var bb in t.KNX_DataType)
                                tmpdev.KNX_DataType.Add(bb);
                        }
                        if (t.KNX_FeedbackAddress != null)
                        {
                            foreach (var bb in t.KNX_FeedbackAddress)
                                tmpdev.KNX_FeedbackAddress.Add(bb);
                        }
                        if (t.KNX_GroupAddress != null)
                        {
                            foreach (var bb in t.KNX_GroupAddress)
                                tmpdev.KNX_GroupAddress.Add(bb);
                        }

                        Guid gNodeGvp = Guid.Empty;
                        // ZoneGuid from the server becomes RoomGuid when it parses. Otherwise
                        // RoomGuid keeps its default.
                        if(System.Guid.TryParse(t.ZoneGuid, out gNodeGvp))
                        {
                            tmpdev.RoomGuid = gNodeGvp;
                        }

                        // Derives the function's Type from DeviceFunctionType and DeviceType. It
                        // must run after the mapping, since both values come from the server
                        // record.
                        tmpdev.SysFunctionBasicTypeValue();
                        // Adding raises "myFunctionList_Add" and hooks the function for later
                        // edits.
                        myFunctionList.Add(tmpdev);
                    }
                }
                return true;
            }
            else
            {
                Failed_Message = ret?.ReplyMessage;
                return false;
            }
        }
        /// <summary>
        /// 删除设备
        /// </summary>
        /// <returns></returns>
        public bool DeletDevice()
        {
            string guids = "";
            foreach (var deleteDev in DeviceRemoveList)
            {
                // Joins the queued modules' ModuleGuid values with commas, for example "M1,M2"
                // after trimming, sent as ModuleListDelete's ModuleGuidList.
                guids += deleteDev.ModuleGuid + ",";
            }
            guids = guids.TrimEnd(',');
            JObject exObj = new JObject();
            exObj.Add("ModuleGuidList", guids);

            string json = JsonConvert.SerializeObject(exObj);
            guids = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ModuleListDelete", Http_Url), guids, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage retjsonObj = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (retjsonObj != null && retjsonObj.ReplyCode != null && retjsonObj.ReplyCode == "Success")
            {
                // Removes the queue from the end one entry at a time, leaving it empty.
                // myDeviceList itself is not touched by this call.
                for (int i = DeviceRemoveList.Count - 1; i >= 0; i--)
                    DeviceRemoveList.RemoveAt(i);
                return true;
            }
            else
            {
                Failed_Message = retjsonObj?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 上传设备
        /// </summary>
        /// <returns></returns>
        public bool UploadDevice()
        {
            List<GVPModulInfoForUPloadAndRead> lsModule = new List<GVPModulInfoForUPloadAndRead>();
            foreach (var d in myDeviceList)
            {
                // Only new or edited modules are collected. Mapper skips ProjectGuid, so it is
                // copied from GVPProjectGuid by hand.
                if (d.isNewAdd || d.isModify)
                {
                    GVPModulInfoForUPloadAndRead module = Mapper<GVPModulInfoForUPloadAndRead, GVPModuleInfo>(d);
                    module.ProjectGuid = d.GVPProjectGuid.ToString();
                    // A null or empty module name is sent as a single space.
                    if (module.ModuleName == null || module.ModuleName == "")
                        module.ModuleName = " ";
                    lsModule.Add(module);
                }
            }
            // With nothing to send, no request is made and the method reports success.
            if (lsModule.Count > 0)
            {
                string json = JsonConvert.SerializeObject(lsModule);
                json = EncryptAes(json, AesKey);
                string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=ModuleListUpdate", Http_Url), json, HttpVerb.POST, false);
                res = DecompressString(res);
                ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
                if(ee!=null && ee.ReplyCode != null && ee.ReplyCode.ToUpper() == "SUCCESS")
                {
                    return true;
                }
                else
                {
                    Failed_Message = ee?.ReplyMessage;
                    return false;
                }
            }
            else return true;
        }

        /// <summary>
        /// 读取设备列表
        /// </summary>
        /// <returns></returns>
        public bool ReadDeviceList()
        {
            // Removes modules one by one from the end, so each removal raises its own Remove
            // notification instead of a single Reset.
            for (int i = myDeviceList.Count - 1; i >= 0; i--)
            {
                var bb = myDeviceList[i];
                myDeviceList.RemoveAt(i);
                bb = null;
            }
            GC.Collect();
            // The module deletion queue is cleared before the request. Unlike the other reads, a
            // failed read here has already emptied both lists.
            DeviceRemoveList.Clear();
            JObject exObj = new JObject();
            exObj.Add("PageSize", int.MaxValue);
            exObj.Add("CurrentPage", 0);
            exObj.Add("PageShow", "false");

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=GetModuleInfoList", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ret != null && ret.ReplyCode != null && ret.ReplyCode.ToUpper() == "SUCCESS")
            {
                if(ret.ReplyObject!=null)
                {
                    // Each server module is mapped onto a new GVPModuleInfo. ProjectGuid, skipped
                    // by Mapper, is copied into GVPProjectGuid.
                    List<GVPModulInfoForUPloadAndRead> dr = JsonConvert.DeserializeObject<List<GVPModulInfoForUPloadAndRead>>(ret.ReplyObject.ToString());
                    foreach (var t in dr)
                    {
                        GVPModuleInfo tmpdev = Mapper<GVPModuleInfo, GVPModulInfoForUPloadAndRead>(t);
                        tmpdev.GVPProjectGuid = t.ProjectGuid;
                        // Adding hooks each module's four-argument change event through
                        // MyDeviceList_CollectionChanged.
                        myDeviceList.Add(tmpdev);
                    }
                }
                return true;
            }
            else
            {
                Failed_Message = ret?.ReplyMessage;
                return false;
            }
        }

        /// <summary>
        /// 映射一个对象
        /// </summary>
        /// <typeparam name="D"></typeparam>
        /// <typeparam name="S"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        private D Mapper<D,S>(S s)
        {
            // D must have a public parameterless constructor for Activator.CreateInstance.
            // Properties are matched by name only, and SetValue throws if the two property types
            // can't be assigned.
            D d = Activator.CreateInstance<D>();
            Type s_type = s.GetType();
            Type d_type = typeof(D);
            // Only public properties are read, so public fields such as the KNX collections on
            // GraphicalMonitoringDevicesUpload are never copied here.
            PropertyInfo[] source_pro = s_type.GetProperties();
            PropertyInfo[] des_pro = d_type.GetProperties();
            foreach (var p1 in source_pro)
            {
                foreach (var p2 in des_pro)
                {
                    // These five names are never copied, whichever direction is mapped. Callers
                    // set them by hand because their types or meanings differ between the two
                    // classes.
                    if (p2.Name != "ProjectGuid" &&
                        p2.Name != "KNX_DataType" &&
                        p2.Name != "KNX_GroupAddress" &&
                        p2.Name != "DeviceGuid" &&
                        p2.Name != "KNX_FeedbackAddress" &&
                        p2.Name == p1.Name)
                    {
                        p2.SetValue(d, p1.GetValue(s));
                        // Stops at the first destination property with the same name, so each
                        // source property is copied at most once.
                        break;
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// [Modbus专属]获取对应类型的SPK数据类型
        /// </summary>
        /// <param name="iType"></param>
        /// <returns></returns>
        public SpkTypeReply GetModbusBaseSpkByType(int iType)
        {
            SpkTypeReply ret = new SpkTypeReply();
            JObject exObj = new JObject();
            // iType is a Modbus module type code. ReadDeviceConfig passes 3332 and 3333, which the
            // ModbusSpk notes list as the humidity-temperature and PM modules.
            exObj.Add("SpkType", iType);

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=GetModbusBaseSpk", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);

            // The reply is read straight into SpkTypeReply rather than ResponeMessage, and
            // ReplyCode is not checked. A failed call yields an empty SpkTypeReply, never null.
            ret = JsonConvert.DeserializeObject<SpkTypeReply>(res);
            if (ret == null)
                ret = new SpkTypeReply();
            return ret;
        }

        /// <summary>
        /// 从GVP Server中读取Spk数据（Modbus专属）
        /// </summary>
        /// <param name="sDeviceId"></param>
        /// <returns></returns>
        public bool ReadModbusSpkFromServer(string sDeviceId)
        {
            JObject exObj = new JObject();
            exObj.Add("DeviceGuid", sDeviceId);

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETORequest=GetModbusSpkByDeviceId", Http_Url), json, HttpVerb.POST, false);
            res = DecompressString(res);
            // Like ReadZoneInfo, this returns true whenever a reply parses, whatever ReplyCode
            // says.
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            if (ret != null)
            {
                if (ret.ReplyObject != null)
                {
                    List<ModbusSpk> resSpk = JsonConvert.DeserializeObject<List<ModbusSpk>>(ret.ReplyObject.ToString());
                    if (resSpk != null && resSpk.Count > 0)
                    {
                        foreach (var spk in resSpk)
                        {
                            // SPK items are appended, not replaced. ReadDeviceConfig clears
                            // myModbusSpk once before reading every Modbus function, so items from
                            // several functions accumulate in one list.
                            myModbusSpk.Add(spk);
                        }
                    }
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 上传功能配置到GVP Server（Modbus专属）
        /// </summary>
        /// <returns></returns>
        public bool UploadModbusFunctionsToGvpServer()
        {
            // An empty list means no request and success. Otherwise the whole list is uploaded,
            // not just changed items.
            if (this.myModbusSpk.Count > 0)
            {
                string json = JsonConvert.SerializeObject(myModbusSpk);
                json = EncryptAes(json, AesKey);
                string res = GVPHttpRequestFunction(string.Format("http://{0}/?RENVETOUpdate=updateSpk", Http_Url), json, HttpVerb.POST, false);
                res = DecompressString(res);
                ResponeMessage ee = JsonConvert.DeserializeObject<ResponeMessage>(res);
                if (ee != null && ee.ReplyCode != null && ee.ReplyCode == "Success")
                {
                    return true;
                }
                else
                {
                    Failed_Message = ee?.ReplyMessage;
                    return false;
                }
            }
            else return true;
        }

        private byte[] GetAesKey(string key)
        {
            // Null or empty key text throws instead of producing an all-padding key.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key", "AesKey can not is null");
            }

            // Shorter text is padded with '0' and longer text is cut. For example, a 10-character
            // key gets 22 '0's appended, and a 40-character key keeps its first 32.
            if (key.Length < 32)
            {
                key = key.PadRight(32, '0');
            }
            if (key.Length > 32)
            {
                key = key.Substring(0, 32);
            }
            // With one-byte characters this yields 32 bytes, which AES accepts as a 256-bit key.
            // Multi-byte characters would give more than 32 bytes and fail when assigned to Key.
            return Encoding.UTF8.GetBytes(key);
        }

        /// <summary>
        /// Encrypts UTF-8 text with AES in ECB mode and PKCS7 padding, returning Base64. A 10-byte
        /// JSON string pads to one 16-byte block, giving 24 Base64 characters.
        /// </summary>
        private string EncryptAes(string source, string key)
        {
            using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
            {
                aesProvider.Key = GetAesKey(key);
                aesProvider.Mode = CipherMode.ECB;
                aesProvider.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform cryptoTransform = aesProvider.CreateEncryptor())
                {
                    byte[] binaryData = Encoding.UTF8.GetBytes(source);
                    byte[] result = cryptoTransform.TransformFinalBlock(binaryData, 0, binaryData.Length);
                    // Clear and Dispose here run before the using blocks end. The encryptor has
                    // already produced the result, so the return value is unaffected.
                    aesProvider.Clear();
                    aesProvider.Dispose();
                    return Convert.ToBase64String(result, 0, result.Length);
                }
            }
        }
        /// <summary>
        /// Mirror of EncryptAes: Base64 decoding, then AES/ECB/PKCS7 with the same key derivation,
        /// then UTF-8 text. Bad Base64 or bad padding throws to the caller.
        /// </summary>
        private string DecryptAes(string source, string key)
        {
            using (AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider())
            {
                aesProvider.Key = GetAesKey(key);
                aesProvider.Mode = CipherMode.ECB;
                aesProvider.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform cryptoTransform = aesProvider.CreateDecryptor())
                {
                    byte[] binaryData = Convert.FromBase64String(source);
                    byte[] result = cryptoTransform.TransformFinalBlock(binaryData, 0, binaryData.Length);
                    aesProvider.Clear();
                    return Encoding.UTF8.GetString(result);
                }
            }
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <returns></returns>
        public ResponeMessage UserLogin()
        {
            // Credentials are sent as encrypted JSON like every other body. The reply is returned
            // whole, so the caller reads the token or error from it.
            JObject exObj = new JObject();
            exObj.Add("UserName", this.Login_UserName);
            exObj.Add("UserPassword", this.Login_UserPassword);

            string json = JsonConvert.SerializeObject(exObj);
            json = EncryptAes(json, AesKey);
            string loginUrl = "http://" + Http_Url + "/?RENVETORequest=UserLogin";
            // Newer servers, detected by GetCurrentGVPVersion, use the BUSAPPLogin endpoint. That
            // call must come first, since it also decides whether this reply is decompressed.
            if (isNewGVPVersion)
                loginUrl = "http://" + Http_Url + "/?RENVETORequest=BUSAPPLogin";
            // isLogin true sends the fixed login Authorization value and sets the process-wide TLS
            // choice, instead of sending Token_Value.
            string res = GVPHttpRequestFunction(loginUrl, json, HttpVerb.POST,true);
            res = DecompressString(res);
            ResponeMessage ret = JsonConvert.DeserializeObject<ResponeMessage>(res);
            // Token_Value is not assigned here, though every later non-login request sends it as
            // its Authorization header.
            return ret;
        }

        private string CompressString(string str)
        {
            // Gzips the UTF-8 bytes and returns them as Base64. If Compress fails and returns
            // null, the result is an empty string.
            byte[] by = Encoding.GetEncoding("UTF-8").GetBytes(str);
            byte[] result = Compress(by);
            string newstr = "";
            if (result != null)
                newstr = Convert.ToBase64String(result);
            return newstr;
        }

        private string DecompressString(string str)
        {
            try
            {
                // When decompression is off, the reply passes through as it came. When on, it is
                // treated as Base64 of gzip data.
                if (isNeedDecompressString)
                {
                    byte[] by = Convert.FromBase64String(str);
                    byte[] result = Decompress(by);
                    string newstr = Encoding.GetEncoding("UTF-8").GetString(result);
                    return newstr;
                }
                else return str;
            }
            catch (Exception ee)
            {
                // Any decoding failure, including bad Base64 or non-gzip data, is logged to the
                // debug output and becomes an empty string. Callers then see a null
                // deserialization and fail.
                Debug.WriteLine(ee.ToString());
                return "";
            }
        }
        /// <summary>
        /// GZip压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] Compress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // leaveOpen is true so that closing the GZipStream flushes the gzip trailer
                // without closing ms, which is read back below.
                GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true);
                zip.Write(data, 0, data.Length);
                zip.Close();
                // ms.Length is read only after zip.Close, when every compressed byte, the trailer
                // included, has been written.
                byte[] buffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();
                return buffer;
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
                return null;
            }
        }
        /// <summary>
        /// GZip解压
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] Decompress(byte[] data)
        {
            MemoryStream ms = new MemoryStream(data);
            // leaveOpen true keeps ms open after the gzip stream closes, and it is then closed
            // explicitly below.
            GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true);
            MemoryStream msreader = new MemoryStream();
            // Reads in 4096-byte chunks until Read returns 0, appending each chunk to msreader. A
            // 10,000-byte payload takes three reads of 4096, 4096 and 1808 bytes.
            byte[] buffer = new byte[0x1000];
            while (true)
            {
                int reader = zip.Read(buffer, 0, buffer.Length);
                if (reader <= 0)
                {
                    break;
                }
                else
                {
                    msreader.Write(buffer, 0, reader);
                }
            }
            zip.Close();
            ms.Close();
            msreader.Position = 0;
            // ToArray copies the written bytes whatever Position is, so the result is exactly the
            // decompressed length.
            buffer = msreader.ToArray();
            msreader.Close();
            return buffer;
        }

        /// <summary>
        /// Http请求功能
        /// </summary>
        /// <param name="postURL"></param>
        /// <param name="jsonData"></param>
        /// <param name="httpVerb"></param>
        /// <param name="isLogin"></param>
        /// <returns></returns>
        private string GVPHttpRequestFunction(string postURL, string jsonData, HttpVerb httpVerb, bool isLogin = false)
        {
            HttpWebRequest httpWebRequest;
            try
            {
                // These ServicePointManager settings apply to the whole process, not only to this
                // request. The TLS choice below likewise stays in force after a login.
                ServicePointManager.DefaultConnectionLimit = 512;//最大连接数
                if (isLogin)
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
                httpWebRequest = (HttpWebRequest)WebRequest.Create(postURL);
                httpWebRequest.Method = httpVerb.ToString();
                // A request without a body keeps ContentLength 0 and never opens the request
                // stream.
                httpWebRequest.ContentLength = 0;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.KeepAlive = false;
                // Every call except login sends Token_Value. The login call sends a fixed value,
                // since no token exists yet.
                if (!isLogin)
                    httpWebRequest.Headers["Authorization"] = Token_Value;
                else
                    httpWebRequest.Headers["Authorization"] = "LOGIN_AUTHORIZATION_PLACEHOLDER";
                UTF8Encoding encoding;
                if (!string.IsNullOrEmpty(jsonData))
                {
                    encoding = new UTF8Encoding();
                    // The body is UTF-8 encoded, and ContentLength is set to its byte count before
                    // the stream opens.
                    byte[] byteData = Encoding.GetEncoding("UTF-8").GetBytes(jsonData);
                    httpWebRequest.ContentLength = byteData.Length;
                    using (Stream postStream = httpWebRequest.GetRequestStream())
                    {
                        postStream.Write(byteData, 0, byteData.Length);
                    }
                }

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // If the response has no stream, the result is an empty string.
                    string responseData = string.Empty;
                    using (Stream responseStream = httpWebResponse.GetResponseStream())
                    {
                        if (responseStream != null)
                        {
                            using (StreamReader myStreamReader = new StreamReader(responseStream))
                            {
                                responseData = myStreamReader.ReadToEnd();
                            }
                        }
                    }
                    return responseData;
                }
            }
            catch (Exception ee)
            {
                // Any failure, including HTTP error statuses that GetResponse throws on, returns
                // an empty string. Callers can't tell a network error from an empty reply.
                return string.Empty;
            }
        }

        /// <summary>
        /// 读取设备配置
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //读取楼层
            if (!ReadZoneInfo())
                return false;
            // Zones, then child nodes, then functions, then modules are read in turn, with
            // progress at 10, 20, 30 and 40. The first failing step stops the read and keeps its
            // Failed_Message.
            OnProcess(10);
            //读取设备子节点
            if (!ReadDeviceChildNode())
                return false;
            OnProcess(20);
            //读功能
            if (!ReadFunctionList())
                return false;
            OnProcess(30);
            //读设备
            if (!ReadDeviceList())
                return false;

            //创建Modbus 检测GVP数据
            if (isHadModbus)
            {
                // Both Modbus lists are cleared before refilling. ReadModbusSpkFromServer only
                // appends, so without this a second read would duplicate items.
                myModbusSpk.Clear();
                myModbusSpkType.Clear();

                // Base SPK definitions are fetched for the two module types 3332 and 3333, each
                // wrapped with its type code in myModbusSpkType.
                SpkTypeReplyWithModuleType mod_3332 = new SpkTypeReplyWithModuleType();
                mod_3332.iModbusModuleType = 3332;
                mod_3332.spkTypeReply = GetModbusBaseSpkByType(mod_3332.iModbusModuleType);
                myModbusSpkType.Add(mod_3332);

                SpkTypeReplyWithModuleType mod_3333 = new SpkTypeReplyWithModuleType();
                mod_3333.iModbusModuleType = 3333;
                mod_3333.spkTypeReply = GetModbusBaseSpkByType(mod_3333.iModbusModuleType);
                myModbusSpkType.Add(mod_3333);

                // SPK items are read only for functions whose ProtocolStyle equals Modbus (3).
                // This depends on ReadFunctionList having filled myFunctionList just above.
                for (int i = 0; i < myFunctionList.Count; i++)
                {
                    if (myFunctionList[i].ProtocolStyle == (int)EnumProtocolStyle.Modbus)
                    {
                        if (!ReadModbusSpkFromServer(myFunctionList[i].DeviceGuid.ToString()))
                        {
                            return false;
                        }
                    }
                }
            }
            OnProcess(40);
            // Records the page as read, adding it only once.
            if (!ReadedPages.Contains((int)PageIndex))
                ReadedPages.Add((int)PageIndex);
            return true;
        }

        /// <summary>
        /// 写GVP设备
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            OnProcess(1);
            // Finds the company project whose GVPList holds this GVP. If none does, the project
            // step is skipped and saving starts with zones.
            CompanyProject SelectProject = CsConst.myCompanyProject.Where(p => p.GVPList.Contains(this)).FirstOrDefault();
            if (SelectProject != null)
            {
                if (isCreatProject)
                {
                    // A project that doesn't exist yet gets a fresh Guid only if it has none, so a
                    // Guid chosen earlier is kept.
                    if (GVPProjectGuid == System.Guid.Empty)
                        GVPProjectGuid = System.Guid.NewGuid();
                    if (!CreateNewProject(SelectProject))
                        return false;
                }
                else
                {
                    if (!ModifyProjectName(SelectProject))
                        return false;
                }
            }
            OnProcess(10);

            // Each zone gets at most one action: add wins over delete, and delete wins over
            // rename. Any failure stops the save partway, leaving later items unsent.
            foreach (BuildingStruct bs in myBuildingList)
            {
                if (bs.isNewAdd)
                {
                    if (!AddBuildingStruct(bs))
                        return false;
                }
                else if (bs.isDelet)
                {
                    if (!DeletBuildingStruct(bs))
                        return false;
                }
                else if (bs.isModify)
                {
                    if (!ModifyBuildingStructName(bs))
                        return false;
                }
            }
            //list 里面不一定有 所以这里要检查list的长度
            for (int i = myBuildingList.Count - 1; i >= 0; i--)
            {
                BuildingStruct tmp = myBuildingList[i];
                if (tmp.isDelet)
                {
                    myBuildingList.RemoveAt(i);
                }
            }
            OnProcess(20);
            //删除节点
            if (DeviceChildNodRemoveList.Count > 0)
                if (!DeletDeviceChildNode())
                    return false;
            OnProcess(30);
            //新增或修改的 上传
            foreach (var node in myDeviceChildNodeList)
            {
                // New nodes are created and edited ones renamed. A node flagged both new and
                // modified only needs the create, which clears both flags.
                if (node.isNewAdd)
                {
                    if (!CreateDeviceChildNode(node))
                        return false;
                }
                else if (node.isModify)
                {
                    if (!ModifyDeviceChildNode(node))
                        return false;
                }
            }
            OnProcess(40);
            if (DeviceRemoveList.Count > 0)
                if (!DeletDevice())
                    return false;
            OnProcess(50);
            // The count guard skips the upload when no module is new or modified.
            if (myDeviceList.Where(p => (p.isModify || p.isNewAdd == true)).Count() > 0)
                if (!UploadDevice())
                    return false;
            OnProcess(60);
            // Function deletion runs before the upload because AddOrUpdateFunction resets
            // NewAddOrNeedDelete on every function, which would wipe the 1 marks DeleteFunction
            // relies on.
            if (FunctionRemoveList.Count > 0)
                if (!DeleteFunction())
                    return false;
            OnProcess(70);
            //上传功能
            if (myFunctionList.Where(p => (p.NewAddOrNeedDelete == 2 || p.isModify == true)).Count() > 0)
                if (!AddOrUpdateFunction())
                    return false;
            OnProcess(80);

            //上传Modbus
            if (isHadModbus)
            {
                if (!UploadModbusFunctionsToGvpServer())
                    return false;
                OnProcess(90);
            }

            return true;
        }







        /// <summary>
        /// GVP 功能上传结构
        /// </summary>
        [Serializable]
        public class GVPFunctionForUpload
        {
            /// <summary>
            /// Wire shape of one function on the GVP server. Property names match
            /// GraphicalMonitoringDevicesUpload so Mapper can copy by name; the KNX data are byte
            /// arrays here but observable collections there.
            /// </summary>
            public string DeviceGuid { get; set; }
            public string DeviceName { get; set; }
            public int DeviceType { get; set; }
            public int DeviceFunctionType { get; set; }
            public int ProtocolStyle { get; set; }
            public string TagGuid { get; set; }
            public int DeviceControlClicks { get; set; }
            public int DeviceStatusMark { get; set; }
            public int DeviceEnable { get; set; }
            public int DeviceHoursLife { get; set; }
            public float DevicePowerValue { get; set; }
            public string DeviceMoreMessage { get; set; }
            public string ModuleGuid { get; set; }
            public byte Bus_SubnetID { get; set; }
            public byte Bus_DeviceID { get; set; }
            public byte Bus_Channel { get; set; }
            public byte SceneNumber { get; set; }
            public string ZoneGuid { get; set; }
            public byte[] KNX_DataType { get; set; }
            public byte[] KNX_GroupAddress { get; set; }
            public byte[] KNX_FeedbackAddress { get; set; }
            /// <summary>
            /// 0 means in sync with the server, 1 means waiting for deletion, 2 means newly added.
            /// DeleteFunction and AddOrUpdateFunction act on 1 and 2.
            /// </summary>
            public byte NewAddOrNeedDelete { get; set; }
        }

        /// <summary>
        /// GVP 特有功能ViewModel
        /// </summary>
        [Serializable]
        public class GraphicalMonitoringDevicesUpload : FunctionBasic
        {
            /// <summary>
            /// Serialized marker field, the same pattern as _GVPJsonMark on GVP.
            /// </summary>
            [JsonProperty]
            private string _GraphicalMonitoringDevicesUploadJsonMask = "GraphicalMonitoringDevicesUpload";

            #region KNX专用参数
            /// <summary>
            /// Public fields, not properties, so Mapper never copies them. Reads and uploads move
            /// their bytes by hand.
            /// </summary>
            public ObservableCollection<byte> KNX_DataType = new ObservableCollection<byte>();
            public ObservableCollection<byte> KNX_GroupAddress = new ObservableCollection<byte>();
            public ObservableCollection<byte> KNX_FeedbackAddress = new ObservableCollection<byte>();
            #endregion

            /// <summary>
            /// All three KNX collections share one handler, so any byte added, removed or replaced
            /// raises "KNXDataChanged" on the function.
            /// </summary>
            public GraphicalMonitoringDevicesUpload()
            {
                KNX_DataType.CollectionChanged += KNX_DataType_CollectionChanged;
                KNX_FeedbackAddress.CollectionChanged += KNX_DataType_CollectionChanged;
                KNX_GroupAddress.CollectionChanged += KNX_DataType_CollectionChanged;
            }

            private void KNX_DataType_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Passes the function itself as sender. The owning GVP forwards it as
                // "myFunctionList_KNXDataChanged".
                NotifyPropertyChanged(this, "KNXDataChanged");
            }

            public string GraphicalMonitoringDevicesUploadJsonMask
            {
                get { return _GraphicalMonitoringDevicesUploadJsonMask; }
            }
            /// <summary>
            /// Same names as GVPFunctionForUpload, so Mapper copies them in both directions.
            /// DeviceGuid is the exception and is set by hand.
            /// </summary>
            public string DeviceGuid { get; set; }
            public string DeviceName { get; set; }
            public int DeviceType { get; set; }
            public int DeviceFunctionType { get; set; }
            public int ProtocolStyle { get; set; }
            public string TagGuid { get; set; }
            public int DeviceControlClicks { get; set; }
            public int DeviceStatusMark { get; set; }
            public int DeviceEnable { get; set; }
            public int DeviceHoursLife { get; set; }
            public float DevicePowerValue { get; set; }
            public string DeviceMoreMessage { get; set; }
            public string ModuleGuid { get; set; }
            public byte Bus_SubnetID { get; set; }
            public byte Bus_DeviceID { get; set; }
            public byte Bus_Channel { get; set; }
            public byte SceneNumber { get; set; }
            public string ZoneGuid { get; set; }
            public byte NewAddOrNeedDelete { get; set; }

            /// <summary>
            /// 上传后置状态的部分功能
            /// </summary>
            public bool isModify { get; set; }

            /// <summary>
            /// 设置系统功能类型
            /// </summary>
            public void SysFunctionBasicTypeValue()
            {
                //////////基础功能
                if (DeviceFunctionType == 1)//电器
                {
                    // Picks Type from DeviceFunctionType first, then DeviceType within it. For
                    // example, function type 2 with device type 0x0103 gives LightRGB. Function
                    // types with no branch leave Type unchanged.
                    if (DeviceType == 0x010C)
                        Type = CommonEnum.FunctionList.LightCurrentDetaction;
                    else
                        Type = CommonEnum.FunctionList.LightSwitch;//开關功能
                }
                else if (DeviceFunctionType == 2)//灯光
                {
                    // Lighting: 0x0101 is a switch, 0x0103 RGB, 0x0102 or 0x107 CCT, 0x0104 RGBW,
                    // and every other device type falls back to dimming.
                    if (DeviceType == 0x0101)
                        Type = CommonEnum.FunctionList.LightSwitch;
                    else if (DeviceType == 0x0103)
                        Type = CommonEnum.FunctionList.LightRGB;
                    else if (DeviceType == 0x0102 || DeviceType == 0x107)
                        Type = CommonEnum.FunctionList.LightCCT;
                    else if (DeviceType == 0x0104)
                        Type = CommonEnum.FunctionList.LightRGBW;
                    else
                        Type = CommonEnum.FunctionList.LightDimming;
                }
                else if (DeviceFunctionType == 3)//窗帘
                {
                    // Curtains: 0x0201 is a roller and 0x0200 a Trietex curtain. Anything else
                    // becomes the generic curtain module.
                    if (DeviceType == 0x0201)
                        Type = CommonEnum.FunctionList.CurtainRoller;
                    else if (DeviceType == 0x0200)
                        Type = CommonEnum.FunctionList.CurtainTrietex;
                    else
                        Type = CommonEnum.FunctionList.CurtainModule;
                }
                else if (DeviceFunctionType == 4)//暖通
                {
                    Type = CommonEnum.FunctionList.HVAC;
                }
                else if (DeviceFunctionType == 13)//地暖
                {
                    Type = CommonEnum.FunctionList.FoolHeat;
                }
                else if (DeviceFunctionType == 5 || DeviceFunctionType == 19)//新风
                {
                    Type = CommonEnum.FunctionList.FreshAir;
                }
                else if (DeviceFunctionType == 6)//风机盘管风速控制器
                {
                    Type = CommonEnum.FunctionList.FanControl;
                }
                else if (DeviceFunctionType == 7)//背景音乐
                {
                    Type = CommonEnum.FunctionList.MusicModel;
                }
                else if (DeviceFunctionType == 10)//UV功能
                {
                    Type = CommonEnum.FunctionList.UV;
                }
                else if (DeviceFunctionType == 11)
                {
                    Type = CommonEnum.FunctionList.DryContact;
                }
                else if (DeviceFunctionType == 12)
                {
                    Type = CommonEnum.FunctionList.DeviceScene;//  场景
                }
                else if (DeviceFunctionType == 9)//传感器
                {
                    // Sensors are told apart only by DeviceType. A type not listed here leaves
                    // Type as it was, and 0x0400 is treated as a dry contact.
                    if (DeviceType == 0x0500)
                        Type = CommonEnum.FunctionList.DryContactSensor;
                    else if (DeviceType == 0x0501)
                        Type = CommonEnum.FunctionList.MovtionSensor;
                    else if (DeviceType == 0x0502)
                        Type = CommonEnum.FunctionList.TemperatureSensor;
                    else if (DeviceType == 0x0503)
                        Type = CommonEnum.FunctionList.HumiditySensor;
                    else if (DeviceType == 0x0504)
                        Type = CommonEnum.FunctionList.LuxSensor;
                    else if (DeviceType == 0x0505)
                        Type = CommonEnum.FunctionList.TVOCSensor;
                    else if (DeviceType == 0x0506)
                        Type = CommonEnum.FunctionList.PM25Sensor;
                    else if (DeviceType == 0x0507)
                        Type = CommonEnum.FunctionList.CO2Sensor;
                    else if (DeviceType == 0x050A)
                        Type = CommonEnum.FunctionList.GasSensor;
                    else if (DeviceType == 0x050B)
                        Type = CommonEnum.FunctionList.SmokerSensor;
                    else if (DeviceType == 0x0519)
                        Type = CommonEnum.FunctionList.WaterSensor;
                    else if (DeviceType == 0x051A)
                        Type = CommonEnum.FunctionList.DoorWindSensor;
                    else if (DeviceType == 0x0704)
                        Type = CommonEnum.FunctionList.HumanMovtionSensor;
                    else if (DeviceType == 0x0400)
                        Type = CommonEnum.FunctionList.DryContact; //新DRYSENSOR部分包括干触点
                }
                else if (DeviceFunctionType == 8)
                {
                    Type = CommonEnum.FunctionList.EnergyMeter;
                }
                else if (DeviceFunctionType == 17)
                {
                    Type = CommonEnum.FunctionList.Bathroom;
                }
            }


            /// <summary>
            /// Deep copy made by serializing to JSON and reading it back with
            /// FunctionBasicConverter. The copy starts without event subscribers, since events are
            /// not part of the JSON.
            /// </summary>
            public GVP.GraphicalMonitoringDevicesUpload Clone()
            {
                string json = JsonConvert.SerializeObject(this);
                GVP.GraphicalMonitoringDevicesUpload dev = JsonConvert.DeserializeObject<GVP.GraphicalMonitoringDevicesUpload>(json,new DeviceConvert.FunctionBasicConverter(Guid.Empty));
                return dev;
            }
        }

        /// <summary>
        /// Modbus数据
        /// </summary>
        [Serializable]
        public class ModbusSpk: INotifyPropertyChanged
        {
            /// <summary>
            /// spk ID
            /// </summary>
            public string spkId { get; set; }
            /// <summary>
            /// spk名称
            /// </summary>
            public string spkName { get; set; }
            /// <summary>
            /// spk值（写入的数据）
            /// </summary>
            public string spkValue { get; set; }
            /// <summary>
            /// 寄存器个数
            /// </summary>
            public long dataNum { get; set; }
            /// <summary>
            /// 起始地址：是将十进制转化成十六进制的值，如果超出则取十六进制的后4位
            /// </summary>
            public long startAddress { get; set; }
            /// <summary>
            /// 设备id 0：主机 其他：从机
            /// </summary>
            public string modbusId { get; set; }
            /// <summary>
            /// 读的值（只读值）
            /// </summary>
            public string read_value { get; set; }
            /// <summary>
            /// 写值，为Modbus模块所用
            /// </summary>
            public float writeValue { get; set; }
            /// <summary>
            /// 适配激活值上传时的仅变化要求
            /// </summary>
            public bool spkWrite { get; set; }
            /// <summary>
            /// 分频值 0/1 1/16 1/32 1/64 1/128
            /// </summary>
            public long division { get; set; }

            //协议中规定： 
            //ModuleTypeEnum { 3332 温湿度 | 3333 PM检测模块 }
            //[写]spkValue 为模块返回所需的写数据     类型均为float
            //[读]read_value 返回读回的数据           类型全部为字符串

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged with this instance as sender. It does nothing when there are
            /// no subscribers.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                //判断委托是否为空,不为空则执行PropertyChanged()
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// 用以上传空间
        /// </summary>
        [Serializable]
        public class ZoneInfoUpload
        {
            /// <summary>
            /// 父厅室节点
            /// </summary>
            public string ZoneGuid { get; set; }
            /// <summary>
            /// 新厅室节点
            /// </summary>
            public string NewZoneGuid { get; set; }
            /// <summary>
            /// 空间名称
            /// </summary>
            public string ZoneName { get; set; }
        }

        /// <summary>
        /// 与ModbusType绑定
        /// </summary>
        public class SpkTypeReplyWithModuleType
        {
            /// <summary>
            /// Pairs a Modbus module type code with the base SPK reply fetched for it in
            /// ReadDeviceConfig.
            /// </summary>
            public int iModbusModuleType { get; set; }
            public SpkTypeReply spkTypeReply { get; set; }
        }

        [Serializable]
        public class SpkTypeReply
        {
            public string ReplyCode { get; set; }
            public string ReplyMessage { get; set; }
            public int ReplyDataType { get; set; }
            /// <summary>
            /// Initialized to an empty list, so a reply without ReplyObject still leaves a usable,
            /// empty collection after deserialization.
            /// </summary>
            public List<SpkTypeReplyObj> ReplyObject = new List<SpkTypeReplyObj>();
            public int TotalRowCount { get; set; }
            public int AlarmCount { get; set; }
            public int PageCount { get; set; }
        }

        [Serializable]
        public class SpkTypeReplyObj
        {
            /// <summary>
            /// One base SPK definition: its id, name, default value and SPK type code, as returned
            /// by GetModbusBaseSpk.
            /// </summary>
            public string Id { get; set; }
            public string spkName { get; set; }
            public string spkValue { get; set; }
            public int spkType { get; set; }
        }

        /// <summary>
        /// TCP/Http返回的JSON文件进行匹配的结构
        /// </summary>
        [Serializable]
        public class ResponeMessage
        {
            /// <summary>
            /// Common reply envelope. Every call except GetModbusBaseSpk and CheckOnline treats an
            /// upper-cased ReplyCode of "SUCCESS" as success and reads ReplyMessage otherwise.
            /// </summary>
            public string ReplyCode { get; set; }
            public string ReplyMessage { get; set; }
            public EnumOperationDataType ReplyDataType { get; set; }
            /// <summary>
            /// 返回的结果
            /// </summary>
            public object ReplyObject { get; set; }
            /// <summary>
            /// 返回数据总和
            /// </summary>
            public int TotalRowCount { get; set; }
            /// <summary>
            /// 返回的总页数
            /// </summary>
            public int PageCount { get; set; }
        }
        
        /// <summary>
        /// GVP Server 设备上传 
        /// </summary>
        [Serializable]
        private class GVPModulInfoForUPloadAndRead
        {
            /// <summary>
            /// 用来上传时指定父节点
            /// </summary>
            public string ProjectGuid { get; set; }
            /// <summary>
            /// 更新时间
            /// </summary>
            public string ModuleUpdateTime { get; set; }
            /// <summary>
            /// 版本信息
            /// </summary>
            public string ModuleVersionInfo { get; set; }
            /// <summary>
            /// 更多信息
            /// </summary>
            public string ModuleMoreMessage { get; set; }
            /// <summary>
            /// 上一级设备子节点
            /// </summary>
            public string PowerBoxGuid { get; set; }
            /// <summary>
            /// 模块类型英文
            /// </summary>
            public string ModuleTypeEnglishName { get; set; }
            /// <summary>
            /// 模块类型中文
            /// </summary>
            public string ModuleTypeChineseName { get; set; }
            /// <summary>
            /// 网络客户端ID
            /// </summary>
            public string ModuleNetworkClientID { get; set; }
            /// <summary>
            /// 网络客户端MAC
            /// </summary>
            public string ModuleNetworkMac { get; set; }
            /// <summary>
            /// 设备归属类别
            /// </summary>
            public EnumDeviceBelonging ModuleBelong { get; set; }
            /// <summary>
            /// 模块连接方式
            /// </summary>
            public EnumDeviceConnectWay ModuleConnectWay { get; set; }
            /// <summary>
            /// 主或次要标记
            /// </summary>
            public EnumModuleMark PrimaryOrNewChange { get; set; }
            /// <summary>
            /// 设备状态
            /// </summary>
            public EnumDeviceStatusMark ModuleStatsMark { get; set; }
            /// <summary>
            /// 模块回路个数
            /// </summary>
            public byte ModuleChannelsCount { get; set; }
            /// <summary>
            /// 设备编号
            /// </summary>
            public byte ModuleDeviceNumber { get; set; }
            /// <summary>
            /// 子网编号
            /// </summary>
            public byte ModuleSubnet { get; set; }
            /// <summary>
            /// 模块设备了IP地址
            /// </summary>
            public string ModuleIPaddress { get; set; }
            /// <summary>
            /// KNX物理地址
            /// </summary>
            public string PhysicalAddress { get; set; }
            /// <summary>
            /// 模块设备Mac
            /// </summary>
            public string ModuleMac { get; set; }
            /// <summary>
            /// 标记Guid
            /// </summary>
            public string TagGuid { get; set; }
            /// <summary>
            /// 通讯协议类型
            /// </summary>
            public EnumProtocolStyle ProtocolStyle { get; set; }
            /// <summary>
            /// 设备模块类型
            /// </summary>
            public EnumDeviceBigClass ModuleType { get; set; }
            /// <summary>
            /// 模块名称
            /// </summary>
            public string ModuleName { get; set; }
            /// <summary>
            /// 标识Guid
            /// </summary>
            public string ModuleGuid { get; set; }
            /// <summary>
            /// 顺序位序号
            /// </summary>
            public long Order_Datetime { get; set; }
            /// <summary>
            /// 平台心跳时间
            /// </summary>
            public byte[] HeartBeat { get; set; }
        }


        /// <summary>
        /// Gvp模块信息
        /// </summary>
        [Serializable]
        public class GVPModuleInfo : DeviceBasic
        {
            /// <summary>
            /// Read-only view of the marker, the same pattern as GVP.GVPJsonMark.
            /// </summary>
            public string GVPModuleInfoJsonMark
            {
                get { return _GVPModuleInfoJsonMark; }
            }
            [JsonProperty]
            private string _GVPModuleInfoJsonMark = "GVPModuleInfo";
            /// <summary>
            /// Defaults to Local, so a module built without a connection way reads as a local
            /// network device.
            /// </summary>
            private EnumDeviceConnectWay _ModuleConnectWay = EnumDeviceConnectWay.Local;


            /// <summary>
            /// Holds the project Guid as text. UploadDevice sends it as ProjectGuid, and
            /// ReadDeviceList fills it from the same field.
            /// </summary>
            public string GVPProjectGuid { get; set; }//GVP设备所属GVP项目Guid
            public string ModuleUpdateTime { get; set; }//更新时间
            public string ModuleVersionInfo { get; set; }//版本信息
            public string ModuleMoreMessage { get; set; }//更多信息
            public string PowerBoxGuid { get; set; }//上一级设备子节点
            public string ModuleTypeEnglishName { get; set; }//模块类型英文
            public string ModuleTypeChineseName { get; set; }//模块类型中文
            public string ModuleNetworkClientID { get; set; }//网络客户端ID
            public string ModuleNetworkMac { get; set; }//网络客户端MAC
            public EnumDeviceBelonging ModuleBelong { get; set; }//设备归属类别
            public EnumDeviceConnectWay ModuleConnectWay//模块连接方式
            {
                get { return _ModuleConnectWay; }
                // Only this property raises a change event on assignment. It passes the new enum
                // value as the first argument, with the name "ModuleConnectWay".
                set
                {
                    _ModuleConnectWay = value;
                    NotifyPropertyChanged(_ModuleConnectWay, "ModuleConnectWay");
                }
            }
            public EnumModuleMark PrimaryOrNewChange { get; set; }//主或次要标记
            public EnumDeviceStatusMark ModuleStatsMark { get; set; }//设备状态
            public byte ModuleChannelsCount { get; set; }//模块回路个数
            public byte ModuleDeviceNumber { get; set; }//设备编号
            public byte ModuleSubnet { get; set; }//子网编号
            public string ModuleIPaddress { get; set; }//模块设备了IP地址
            public string PhysicalAddress { get; set; }//KNX物理地址
            public string ModuleMac { get; set; }//模块设备Mac
            public string TagGuid { get; set; }//标记Guid
            public EnumProtocolStyle ProtocolStyle { get; set; }//通讯协议类型
            public EnumDeviceBigClass ModuleType { get; set; }//设备模块类型
            public string ModuleName { get; set; }//模块名称
            public string ModuleGuid { get; set; }//标识Guid
            public long Order_Datetime { get; set; }//顺序位序号
            public byte[] HeartBeat { get; set; }//平台心跳时间


            /// <summary>
            /// These flags are JsonIgnore'd, so they are lost in any JSON round trip. UploadDevice
            /// reads isNewAdd and isModify to pick modules to send.
            /// </summary>
            [JsonIgnore()]
            public bool isDeleteDevice { get; set; }
			[JsonIgnore()]
			public bool isNewAdd { get; set; }
            [JsonIgnore()]
            public bool isModify { get; set; }
		}



        /// <summary>
        /// 楼宇/楼层/房间
        /// </summary>
        [Serializable]
        public class ZoneInfo
        {
            /// <summary>
            /// Zone record from ZoneListShow. ReadZoneInfo uses only ZoneGuid, ParentZoneGuid and
            /// ZoneName; the other fields are carried but not used there.
            /// </summary>
            public string ZoneBmgIconUrl { get; set; }              //图片
            public string ZoneBackColor { get; set; }               //区域背景色
            public int BackGroundShowType { get; set; }             //背景图显示类型
            public int ZoneLayout { get; set; }                     //场地空间布局方式
            public string ZoneSource { get; set; }                  //MSTG连线源需求
            public string ZoneMoreMessage { get; set; }             //更多信息
            public EnumCommonOnOff AllTurnOn { get; set; }          //本区域支持一键开场景  默认0关闭    无 | 是
            public DateTime ZoneCreateTime { get; set; }            //创建时间
            public int SeqNumber { get; set; }                      //空间UI显示序号
            /// <summary>
            /// Parent Guid as text. "0" or an empty string marks the project zone itself, as
            /// ReadZoneInfo checks.
            /// </summary>
            public string ParentZoneGuid { get; set; }              //父节点空间的Guid
            public string ZoneLevelName { get; set; }               //空间等级名称
            public string ZoneLevel { get; set; }                   //对应Type（空间层级定义）                
            public string ZoneName { get; set; }                    //UI界面显示的空间名字
            public string ZoneGuid { get; set; }                    //本空间Guid
            public int ZoneVisible { get; set; }                    //可见 包括UI或者GVP
            public EnumCommonOnOff AllTurnOff { get; set; }         //本区域支持一键关场景  默认0关闭    无 | 是            
        }
        /// <summary>
        /// GVP Server返回的设备服务型节点
        /// </summary>
        [Serializable]
        public class GVPDeviceNode
        {
            /// <summary>
            /// Power-box record from GetPowerBoxList. ReadDeviceChildNode maps PowerBoxName to Name
            /// and the parsed PowerBoxGuid to DeviceChildNodeGuid.
            /// </summary>
            public string PowerBoxGuid { get; set; }
            public string PowerBoxName { get; set; }
            public string MoreMessage { get; set; }
        }
        
        /// <summary>
        /// Http请求的访问方式
        /// </summary>
        public enum HttpVerb
        {
            /// <summary>
            /// The chosen member's name becomes HttpWebRequest.Method through ToString, so each
            /// name must match an HTTP method exactly. Every call here passes POST.
            /// </summary>
            GET,
            POST,
            PUT,
            DELETE
        }

        #region  GVP设备变量定义
        /// <summary>
        /// 通用的开和关定义
        /// </summary>
        public enum EnumCommonOnOff
        {
            /// <summary>
            /// 关闭
            /// </summary>
            OFF = 0x00,
            /// <summary>
            /// 开启
            /// </summary>
            ON,
        }

        /// <summary>
        /// 设备归属类别定义
        /// </summary>
        public enum EnumDeviceBelonging
        {
            /// <summary>
            /// 自有品牌接入设备
            /// </summary>
            Self = 0x00,
            /// <summary>
            /// 第三方品牌接入设备
            /// </summary>
            Other,
        }

        /// <summary>
        /// 设备模块大类
        /// </summary>
        public enum EnumDeviceBigClass
        {
            /// <summary>
            /// 未知
            /// </summary>
            UnKnow = 0x00,
            /// <summary>
            /// 调光模块("0x01")
            /// </summary>
            Dimming = 0x01,
            /// <summary>
            /// 窗简模块("0x02")
            /// </summary>
            Curtain = 0x02,
            /// <summary>
            /// 红外转发器("0x03")
            /// </summary>
            IR = 0x03,
            /// <summary>
            /// 终端模块("0x04")    "10001-终端供电 | 10002-终端继电器 | 10003-智能插座 | 10008-终端EIB |  10009-终端电量计量 | 10010-终端温度检测 | 10011-终端湿度检测 |  10012-入墙开关零火版 | 10013-入墙开关零火相+零火相- | 10019-入墙式开关 |  10020-HA指纹锁 | 10021-童锁 | 等内部分类"
            /// </summary>
            Terminal = 0x04,
            /// <summary>
            /// 传感器模块("0x05")
            /// </summary>
            Sensor = 0x05,
            /// <summary>
            /// 空调系列("0x07")
            /// </summary>
            AC = 0x07,
            /// <summary>
            /// 地暖
            /// </summary>
            FH = 0x08,
            /// <summary>
            /// 背景音乐("0x09")
            /// </summary>
            Music = 0x09,
            /// <summary>
            /// 安防系统
            /// </summary>
            Security = 0x0A,
            /// <summary>
            /// 定时器系列("0x0B")
            /// </summary>
            Timer = 0x0B,
            /// <summary>
            /// 逻辑模块("0x0C")
            /// </summary>
            Logic = 0x0C,
            /// <summary>
            /// 能源节点[7749(能耗告警主机)、8042(安护巡更主机)](16)  BusSystemDevice::TypeDefine::EnergyAlarmHost-->7749   BusSystemDevice::TypeDefine::EnergyPatrolHost-->8042
            /// </summary>
            Energy = 0x0D,
            /// <summary>
            /// 多彩版主界面IP智能门口机对应设备[8401(主机界面)、8453(限权设置界面) ](16)   BusSystemDevice::TypeDefine::DoorHost-->8401  BusSystemDevice::TypeDefine::DoorLimit-->8453
            /// </summary>
            DoorStation = 0x0E,
            /// <summary>
            /// IP智能监视器(15)
            /// </summary>
            Monitor = 0x0F,

            /// <summary>
            /// FFU风机过滤机组
            /// </summary>
            Fan = 0x10,

            /// <summary>
            /// 场景设备
            /// </summary>
            DeviceScene = 0x11,
            /// <summary>
            /// S337-衣架控制器
            /// </summary>
            ClothesHanger = 0x12,
            /// <summary>
            /// S338-新风系统
            /// </summary>
            FreshAir = 0x13,
            /// <summary>
            /// 独立卫浴设备（“S340-淋浴系统“和”S342-洗漱系统“）
            /// </summary>
            SanitaryEquipment = 0x14,
            /// <summary>
            /// 拨码开关转换协议
            /// </summary>
            Converter = 0x15,
            /// <summary>
            /// 上限,"Custom::BaseDevice",
            /// </summary>
            CustomDevice = 100,
            /// <summary>
            /// 网络设备
            /// </summary>
            NetDevice = 0xFD,
            /// <summary>
            /// 网关
            /// </summary>
            Gateway = 0xFE,
        }

        /// <summary>
        /// 设备连接方式
        /// </summary>
        public enum EnumDeviceConnectWay
        {
            /// <summary>
            /// 本地局域网设备
            /// </summary>
            Local = 0x00,
            /// <summary>
            /// 远程网络设备
            /// </summary>
            Remote,
        }
        
        /// <summary>
        /// 设备状态枚举定义
        /// </summary>
        public enum EnumDeviceStatusMark
        {
            /// <summary>
            /// 在线
            /// </summary>
            OnLine = 0x00,
            /// <summary>
            /// 离线
            /// </summary>
            OffLine
        }

        /// <summary>
        /// 模块标识选用
        /// </summary>
        public enum EnumModuleMark
        {
            /// <summary>
            /// 1主模块
            /// </summary>
            Primary = 0x00,
            /// <summary>
            /// 4新入网次要模块
            /// </summary>
            NewChange = 0x03,
        }

        /// <summary>
        /// 数据查询参数枚举
        /// </summary>
        public enum EnumOperationDataType
        {
            #region 底层基础数据信息扫描
            /// <summary>
            /// 用户信息(0)
            /// </summary>
            DataUser = 0x00000000,
            /// <summary>
            /// 界面配置信息链  (1)MainScreenGvpInfo-->0|UISharedInfo-->1|HotelMenuCtlInfo-->2|HVAC_ModuleGvpInfo-->3|FreshAir_ModuleGvpInfo-->4
            /// </summary>
            DataView = 0x00000001,
            /// <summary>
            /// 设备信息(2)
            /// </summary>
            DataDevice = 0x00000002,
            /// <summary>
            /// 模块信息(3)
            /// </summary>
            DataModule = 0x00000003,
            /// <summary>
            /// 自动联动信息(4)
            /// </summary>
            DataAutoevent = 0x00000004,
            /// <summary>
            /// 能源信息(5)
            /// </summary>
            DataEnergyInfo = 0x00000005,
            /// <summary>
            /// 场景信息(6)
            /// </summary>
            DataSceneInfo = 0x00000006,
            /// <summary>
            /// 组网类型项目默认(7)
            /// </summary>
            DataGroupInfo = 0x00000007,
            /// <summary>
            /// 空间层级结构信息(8)
            /// </summary>
            DataZoneInfo = 0x00000008,
            /// <summary>
            /// 项目信息(9)
            /// </summary>
            DataProjectName = 0x00000009,
            /// <summary>
            /// UI界面临时数据显示空间(11)
            /// </summary>
            DataViewTemp = 0x0000000b,
            /// <summary>
            /// UI界面临时更新显示空间 UI界面显示全部临时数据(12)
            /// </summary>
            DataViewTempUpdateAll = 0x0000000c,
            #endregion

            #region 逻辑关联数据

            /// <summary>
            /// 场景目标数据(61)
            /// </summary>
            DataSceneTarget = 0x0000003D,
            /// <summary>
            /// 组网数据(71)
            /// </summary>
            DataGroupTarget = 0x00000047,
            #endregion
            /// <summary>
            /// GVP区域背景图类型对象
            /// </summary>
            DataZoneBackground = 0x00000051,
            /// <summary>
            /// UDP发现的是TagGuid
            /// </summary>
            DataTagInfo = 0x00000065,
            /// <summary>
            /// 设备子节点
            /// </summary>
            DataPowerBox = 0x00000065
        }

        /// <summary>
        /// 通讯协议类型/连接类型
        /// </summary>
        public enum EnumProtocolStyle
        {
            /// <summary>
            /// "0x00"
            /// </summary>
            BUS,
            /// <summary>
            /// "0x01"
            /// </summary>
            KNX,
            /// <summary>
            /// "0x02"
            /// </summary>
            Zigbee,
            /// <summary>
            /// "0x03"
            /// </summary>
            Modbus,
        }
        #endregion
    }
}
